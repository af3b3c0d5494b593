using System;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.ModelException;


namespace Ox.Sys.OxComponentModel.OxPlugIn
{
  /// <summary>
  /// Support des ressources pour les PlugIn.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
  public sealed class OxSRPlugInInfoAttribute : OxPlugInInfoAttribute
  {
    #region Members

    private Type typeOfSRProvider;

    #endregion

    #region Constructors

    /// <summary>
    /// Constructeur avec un fournisseur de ressource.
    /// </summary>
    /// <param name="srProvider">
    /// Le type contenant les ressources pour les propriétés.
    /// </param>
    /// <param name="text">
    /// Contient le texte de PlugIn. Il peut être null ou 
    /// une valeur/clé dans srProvider.
    /// </param>
    /// <param name="description">
    /// Contient une courte description du PlugIn. Il peut être null ou
    /// une valeur/clé dans srProvider.
    /// </param>
    /// <param name="toolTip">
    /// Contient le tooltip du PlugIn. Il peut être null ou
    /// une valeur/clé dans srProvider.
    /// </param>
    public OxSRPlugInInfoAttribute( Type srProvider, string text, string description, string toolTip )
      : base( text, description, toolTip )
    {
      // The resource type is checked before it is stored, so a bad provider fails when the
      // attribute is built rather than when a text is first read.
      if( srProvider == null )
      {
        throw new OxArgumentNullException( "srProvider" );
      }
      // CheckSRProvider runs only after the null test, so it never receives a null type.
      SRAttributeControler.CheckSRProvider( srProvider );

      // OK.
      this.typeOfSRProvider = srProvider;
    }

    /// <summary>
    /// Constructeur avec un fournisseur de ressource.
    /// </summary>
    /// <param name="srProvider">
    /// Le type contenant les ressources pour les propriétés.
    /// </param>
    public OxSRPlugInInfoAttribute( Type srProvider )
    {
      // This overload passes no text to the base, so every display property resolves whatever the
      // base holds by default through the provider.
      if( srProvider == null )
      {
        throw new OxArgumentNullException( "srProvider" );
      }
      SRAttributeControler.CheckSRProvider( srProvider );

      // OK.
      this.typeOfSRProvider = srProvider;
    }

    /// <summary>
    /// Constructeur avec un fournisseur de ressource.
    /// </summary>
    /// <param name="srProvider">
    /// Le type contenant les ressources pour les propriétés.
    /// </param>
    /// <param name="text">
    /// Contient le texte de PlugIn. Il peut être null ou 
    /// une valeur/clé dans srProvider.
    /// </param>
    public OxSRPlugInInfoAttribute( Type srProvider, string text )
      : base( text )
    {
      // Same null and provider checks as the other constructors; only the text is passed to the
      // base here.
      if( srProvider == null )
      {
        throw new OxArgumentNullException( "srProvider" );
      }
      SRAttributeControler.CheckSRProvider( srProvider );

      // OK.
      this.typeOfSRProvider = srProvider;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Contient le texte de PlugIn.
    /// </summary>
    public sealed override string Text
    {
      get
      {
        // The stored value is treated as a key or literal and resolved through the provider on
        // every read, so the result follows the resource lookup at call time.
        return SRAttributeControler.GetString( this.typeOfSRProvider, base.TextValue );
      }
    }

    /// <summary>
    /// Contient une courte description du PlugIn. 
    /// </summary>
    public sealed override string Description
    {
      get
      {
        return SRAttributeControler.GetString( this.typeOfSRProvider, base.DescriptionValue );
      }
    }

    /// <summary>
    /// Contient le tooltip du PlugIn.
    /// </summary>
    public sealed override string ToolTip
    {
      get
      {
        return SRAttributeControler.GetString( this.typeOfSRProvider, base.ToolTipValue );
      }
    }


    /// <summary>
    /// Le type contenant les ressources.
    /// </summary>
    public Type TypeOfSRProvider
    {
      get
      {
        // Exposes the provider given at construction; it is never null because every constructor
        // rejects null.
        return this.typeOfSRProvider;
      }
    }
    #endregion

  }
}
