/*
 * Declares the exception hierarchy for the SQL builder. ExpertSQLException derives from
 * ITCException, and AliasTableException, EmptyNameTableException and ChampDupliqueException derive
 * from it, so catching ExpertSQLException also catches all three. In the code shown, the count
 * commands throw the first two for an empty alias or table name, and ITCCountCommande.AddChamp
 * throws the third for a repeated column.
 */
namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
  using System;
  using System.Runtime.Serialization;

  [Serializable]
  public class ExpertSQLException : ITCException
  {
  public ExpertSQLException() {}
  public ExpertSQLException(string message) : base(message) { }
  public ExpertSQLException(string message, Exception inner) : base(message, inner) { }
  /// <summary>
  /// Needed so that instances marked Serializable can be rebuilt from serialized data.
  /// </summary>
  protected ExpertSQLException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
  }

  [Serializable]
  public class AliasTableException : ExpertSQLException
  {
    public AliasTableException() { }
    public AliasTableException(string message) : base(message) { }
    public AliasTableException(string message, Exception inner) : base(message, inner) { }
    protected AliasTableException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
  }

  [Serializable]
  public class EmptyNameTableException : ExpertSQLException
  {
    public EmptyNameTableException() { }
    public EmptyNameTableException(string message) : base(message) { }
    public EmptyNameTableException(string message, Exception inner) : base(message, inner) { }
    protected EmptyNameTableException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
  }

  [Serializable]
  public class ChampDupliqueException : ExpertSQLException
  {
    public ChampDupliqueException() { }
    public ChampDupliqueException(string message) : base(message) { }
    public ChampDupliqueException(string message, Exception inner) : base(message, inner) { }
    protected ChampDupliqueException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
  }
  
}
