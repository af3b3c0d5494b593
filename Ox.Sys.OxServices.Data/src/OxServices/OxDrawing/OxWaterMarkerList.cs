/*
 * Holds an ordered list of watermarks and applies every enabled one to a single image in
 * Processing. Processing calls Reset first, then picks a destination: a new Bitmap made from the
 * source when CloneSource is set, otherwise the source itself. Each enabled watermark then runs on
 * that destination with the list's ViewWatermarkImage flag, and each watermark's own flags are
 * restored afterwards. DestinationImage keeps the result until the next Reset, a CloneSource
 * change or disposal; whether it is then freed depends on CloneSource. Non-generic IList and
 * ICollection views work over the same List.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.OxDrawing
{
  [Serializable]
  [TypeConverter(typeof(ITCDisplayValueCollectionConverter))]
  [ITCSRDisplayNameCollection("OxWaterMarkerList_CollectionConverterText", typeof(OxSRProvider))]
  public sealed class OxWaterMarkerList : OxObject, IEnumerable<OxWaterMarker>, ICollection, IList
  {
    #region Constructeurs

    public OxWaterMarkerList()
    {
      waterMarkerList = new List<OxWaterMarker>();
    }

    #endregion Constructeurs

    #region Propriétés 

    [Browsable(false)]
    public bool ViewWatermarkImage
    {
      get
      {
        return (viewWatermarkImage);
      }
      set
      {
        viewWatermarkImage = value;
      }
    }

    /// <summary>
    /// Returns a new array on each read, so changes to that array do not reach the list.
    /// </summary>
    [RefreshProperties(RefreshProperties.All)]
    public OxWaterMarker[] WaterMarkers
    {
      get
      {
        return waterMarkerList.ToArray();
      }
    }

    #region CloneSource 

    [Browsable(false)]
    public bool CloneSource
    {
      get
      {
        return (cloneSource);
      }
      set
      {
        // The destination goes with the flag it was made under: a clone is freed and the
        // caller's source dropped, so Reset and Dispose never free the caller's image.
        if (value != cloneSource)
          ResetDestinationImage();
        cloneSource = value;
      }
    }

    #endregion CloneSource 
    
    #region DestinationImage 

    [Browsable(false)]
    public Image DestinationImage
    {
      get
      {
        return (destinationImage);
      }
    }
 
    #endregion DestinationImage
    
    #region Enabled

    [Browsable(false)]
    public bool Enabled
    {
      get
      {
        // Returns true at the first enabled watermark; an empty list gives false.
        foreach (var oxWaterMarker in waterMarkerList)
        {
          if (oxWaterMarker.Enabled)
          {
            return (true);
          }
        }
        return (false);
      }
    }
 
    #endregion Enabled
    
    #region Count 

    [Browsable(false)]
    public int Count
    {
      get
      {
        return waterMarkerList.Count;
      }
    }

    #endregion Count

    #region this[] 

    public OxWaterMarker this[int index]
    {
      get
      {
        return waterMarkerList[index];
      }
    }

    #endregion this[]


    #endregion Propriétés

    #region Membres 
    #region Membres de IEnumerable<OxWaterMarker>

    IEnumerator<OxWaterMarker> IEnumerable<OxWaterMarker>.GetEnumerator()
    {
      return waterMarkerList.GetEnumerator();
    }

    #endregion Membres de IEnumerable<OxWaterMarker>

    #region Membres de IEnumerable

    IEnumerator IEnumerable.GetEnumerator()
    {
      return waterMarkerList.GetEnumerator();
    }

    #endregion Membres de IEnumerable
    #region Membres de ICollection

    void ICollection.CopyTo(Array array, int index)
    {
      Array.Copy(waterMarkerList.ToArray(), index, array, 0, waterMarkerList.Count - index);
    }

    int ICollection.Count
    {
      get
      {
        return (waterMarkerList.Count);
      }
    }

    bool ICollection.IsSynchronized
    {
      get
      {
        return (false);
      }
    }
  
    [NonSerialized]
    private object internalStaticObjectSync;

    /// <summary>
    /// The sync object is created lazily and is not serialized, so after deserialization it is made
    /// again on first use.
    /// </summary>
    object ICollection.SyncRoot
    {
      get
      {
        if (internalStaticObjectSync == null)
        {
          // CompareExchange stores the new object only if the field is still null, so when two
          // threads race, both get the first object stored.
          System.Threading.Interlocked.CompareExchange(ref internalStaticObjectSync, new object(), null);
        }
        return (internalStaticObjectSync);
      }
    }

    #endregion Membres de ICollection
    #region Membres de IList

    int IList.Add(object value)
    {
      // The cast throws InvalidCastException for any other type, and a null value is rejected by
      // Add with OxArgumentNullException.
      return (Add((OxWaterMarker)value));
    }

    void IList.Clear()
    {
      // Only empties the list; it does not go through CollectionUtils.ClearAndDispose the way the
      // public Clear does.
      waterMarkerList.Clear();
    }

    bool IList.Contains(object value)
    {
      return (waterMarkerList.Contains((OxWaterMarker)value));
    }

    int IList.IndexOf(object value)
    {
      return (waterMarkerList.IndexOf((OxWaterMarker)value));
    }

    void IList.Insert(int index, object value)
    {
      waterMarkerList.Insert(index, (OxWaterMarker)value);
    }

    bool IList.IsFixedSize
    {
      get
      {
        return (((IList)waterMarkerList).IsFixedSize);
      }
    }

    bool IList.IsReadOnly
    {
      get
      {
        return (((IList)waterMarkerList).IsReadOnly);
      }
    }

    void IList.Remove(object value)
    {
      waterMarkerList.Remove((OxWaterMarker)value);
    }

    void IList.RemoveAt(int index)
    {
      waterMarkerList.RemoveAt(index);
    }
    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        waterMarkerList[index] = (OxWaterMarker)value;
      }
    }

    #endregion Membres de IList
    #endregion Membres

    #region Gestion des collections 

    #region FIELD 

    /// <summary>
    /// Pushed onto every watermark for the length of one Processing call, in place of each
    /// watermark's own value.
    /// </summary>
    private bool viewWatermarkImage;

    /// <summary>
    /// Decides whether Processing draws on a copy of the source, and therefore whether the
    /// destination is freed or only dropped.
    /// </summary>
    private bool cloneSource;

    private List<OxWaterMarker> waterMarkerList;

    /// <summary>
    /// Not serialized; it holds either a Bitmap this list made or the caller's source image,
    /// depending on cloneSource.
    /// </summary>
    [NonSerialized]
    private Image destinationImage;

    #endregion FIELD
    
    #region Add 

    /// <summary>
    /// Builds a new watermark from the registry entry, appends it and returns it so the caller can
    /// configure it.
    /// </summary>
    public OxWaterMarker Add(OxWaterMarkerInfo waterMarkerInfo)
    {
      if (waterMarkerInfo == null)
      {
        throw new OxArgumentNullException("waterMarkerInfo");
      }
      var waterMarker = waterMarkerInfo.NewDrawingClass();
      waterMarkerList.Add(waterMarker);
      return (waterMarker);
    }

    public int Add(OxWaterMarker waterMarker)
    {
      if (waterMarker == null)
      {
        throw new OxArgumentNullException("waterMarker");
      }
      waterMarkerList.Add(waterMarker);
      // Returns the new index, which IList.Add passes on.
      return (waterMarkerList.Count - 1);
    }

    #endregion Add
    
    #region Reset 

    public void Reset()
    {
      foreach (var oxWaterMarker in waterMarkerList)
      {
        // Clears each watermark's setting image, whether or not that watermark is enabled.
        oxWaterMarker.Reset();
      }
      // Only a cloned destination is freed. A destination that is the caller's source is neither
      // freed nor cleared here, and the next Processing overwrites it.
      if (cloneSource)
      {
        ClassUtils.FreeAndNull(ref destinationImage);
      }
    }

    #endregion Reset

    #region Processing 

    public void Processing(Image source)
    {
      if (source == null)
      {
        throw new OxArgumentNullException("source");
      }
      // Reset runs first, so a clone left from an earlier call is freed before a new destination
      // is chosen.
      Reset();
      // If the list check fails, no destination is chosen and nothing is drawn.
      if (CollectionUtils.IsElementListe<OxWaterMarker>(waterMarkerList))
      {
        Image w_Source = source;
        if (cloneSource)
        {
          // With cloneSource the destination is a separate Bitmap, with the source's resolution.
          // Without it, the destination is the source itself.
          destinationImage = OxAImage.NewBitmap(w_Source);
        }
        else
        {
          destinationImage = w_Source;
        }
        foreach (var oxWaterMarker in waterMarkerList)
        {
          if (oxWaterMarker.Enabled)
          {
            // Each watermark's own flags are saved first, so the changes made below last only for
            // this call.
            var w_CloneSource = oxWaterMarker.CloneSource;
            var w_ViewWatermarkImage = oxWaterMarker.ViewWatermarkImage;
            try
            {
              // The watermark's own CloneSource is forced off while it draws; the list's
              // cloneSource has already decided what the destination is.
              oxWaterMarker.CloneSource = false;
              oxWaterMarker.ViewWatermarkImage = this.viewWatermarkImage;
              // Every watermark draws onto destinationImage: the clone when cloneSource is set, so
              // the caller's source is left as it was, else the source itself.
              oxWaterMarker.Processing(destinationImage);
            }
            finally
            {
              // Restored in finally, so a watermark that throws still gets its flags back; the
              // exception then ends the loop and skips the remaining watermarks.
              oxWaterMarker.CloneSource = w_CloneSource;
              oxWaterMarker.ViewWatermarkImage = w_ViewWatermarkImage;
            }
          }
        }
      }
    }

    #endregion Processing


    #region Clear 

    public void Clear()
    {
      CollectionUtils.ClearAndDispose<OxWaterMarker>(waterMarkerList);
    }

    #endregion Clear
    
    #region ExpliciteDispose 

    protected override void ExpliciteDispose()
    {
      try
      {
        // Watermarks are cleared before the destination is dropped, and base disposal runs in
        // finally even if either step throws.
        Clear();
        ResetDestinationImage();
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }

    #endregion ExpliciteDispose

    #region ResetDestinationImage 

    private void ResetDestinationImage()
    {
      // A clone made by Processing is freed; the caller's source is only dereferenced, since this
      // list did not create it.
      if (cloneSource)
      {
        ClassUtils.FreeAndNull(ref destinationImage);
      }
      else
      {
        destinationImage = null;
      }
    }

    #endregion ResetDestinationImage 
    
    #endregion Gestion des collections 
    
  }
}
