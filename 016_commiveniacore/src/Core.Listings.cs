using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using com.mivenia.cmdline;
using com.mivenia.framework.common.logging;
using com.mivenia.settinginterface;
using com.mivenia.user;

namespace com.mivenia.core
{
  public partial class Core
  {
    /// <summary>
    /// Get all classic user names.
    /// </summary>
    public static IEnumerable<string> ClassicUsers
    {
      get
      {
        foreach( string item in GetItems( Item.ClassicUser, false ) )
        {
          yield return item;
        }
      }
    }

    /// <summary>
    /// Get all visibility group names.
    /// </summary>
    /// <see cref="VisibilityGroups"/>
    public static IEnumerable<string> VisibilityGroups
    {
      get
      {
        foreach( string item in GetItems( Item.VisibilityGroups, false ) )
        {
          // Names starting with "*" are excluded from the public list.
          if( !item.StartsWith( "*" ) )
            yield return item;
        }
      }
    }

    /// <summary>
    /// Get list of all visibility group names with detail
    /// </summary>
    public static IEnumerable<VisibilityGroupDetail> SichtbarkeitsgruppenDetails
    {
      get
      {
        foreach( string name in VisibilityGroups )
        {
          // The all-objects group is left out so it cannot be modified through these details.
          if( name.Equals( SichtbarkeitsgruppeAlleObjekte ) ) continue; // All must not be modified 

          string description = String.Empty;
          int color = 0;
          // Groups whose details cannot be read are skipped, not returned with empty values.
          if( !GetVisibilityGroupDetails( name, ref description, ref color ) ) continue;

          VisibilityGroupDetail detail = new VisibilityGroupDetail()
          {
            Name = name,
            Description = description.Trim(),
            Color = color
          };

          yield return detail;
        }
      }
    }

    /// <summary>
    /// Get all web users that have access to the given presentation.
    /// 
    /// PARAM IN:
    /// \param group     NAME of given presentation.
    /// </summary>
    public static IEnumerable<string> WebUsersFilteredByPresentation( string group )
    {
      // Because this is an iterator, the tracer is created only when enumeration starts and is
      // disposed when enumeration ends or the enumerator is disposed.
      using( LogManager.Tracer tracer = LogManager.GetTracer( Logger ) )
      {
        foreach( string webUser in WebUsers )
        {
          if( !HasWebuserVisibilityGroup( webUser, group ) )
            continue;

          yield return webUser;
        }
      }
    }

    /// <summary>
    /// Get all classic users that have access to the given presentation.
    /// 
    /// PARAM IN:
    /// \param group     NAME of given presentation.
    /// </summary>
    public static IEnumerable<string> ClassicUsersFilteredByPresentation( string group )
    {
      using( LogManager.Tracer tracer = LogManager.GetTracer( Logger ) )
      {
        foreach( string classicUser in ClassicUsers )
        {
          if( !HasClassicUserVisibilityGroup( classicUser, group ) )
            continue;

          yield return classicUser;
        }
      }
    }

    /// <summary>
    /// Get details of all special formats.
    /// </summary>
    public static IEnumerable<SpecialFormatDetail> Sonderformate
    {
      get
      {
        foreach( string specialFormatItemInformation in GetItems( Item.SpecialFormats, false ) )
        {
          // Each entry must hold at least four comma-separated parts (extension, description,
          // type, active flag); fewer throws IndexOutOfRangeException during enumeration.
          string[] informationParts = specialFormatItemInformation.Split( new char[] { ',' } );

          SpecialFormatDetail formatDetail = new SpecialFormatDetail()
          {
            Extension = informationParts[0],
            Beschreibung = informationParts[1]
          };

          int sTyp;
          // A non-numeric type or active flag leaves the property at its default instead of
          // failing.
          if( int.TryParse( informationParts[2], out sTyp ) )
          {
            formatDetail.STyp = sTyp;
          }

          int isActive;
          if( int.TryParse( informationParts[3], out isActive ) )
          {
            // Any nonzero value counts as active.
            formatDetail.IsActive = isActive != 0;
          }

          uint id = 0;
          if( GetSpecialFormatIdForExtension( formatDetail.Extension, ref id ) )
          {
            formatDetail.Id = id;
          }

          yield return formatDetail;
        }


      }
    }

    /// <summary>
    /// Get IDs of all images in the created presentation.
    /// </summary>
    public static IEnumerable<uint> IdsOfMarkedImages
    {
      get
      {
        string buf = "";
        try
        {
          _getIdsOfMarkedImages( ref buf, "" );
        }
        catch( Exception ex )
        {
          Logger.Error( "Fehler bei _getIdsOfMarkedImages: " + ex.Message );
        }
        // The ids arrive as one '~'-separated string; empty or non-numeric pieces are dropped, so
        // an empty buffer yields nothing.
        string[] splittemp = buf.Split( new char[] { '~' } );

        foreach( string element in splittemp )
        {
          if( element.Length > 0 && uint.TryParse( element, out uint auxEntry ) )
          {
            yield return auxEntry;
          }
        }

      }
    }

    /// <summary>
    /// List of filenames of all assets.
    /// </summary>
    public static IEnumerable<string> FileNameParentAssets
    {
      get
      {
        foreach( string item in GetItems( Item.AssetFileNames, false ) )
        {
          yield return item;
        }
      }
    }


    /// <summary>
    /// Gets the ID (idBild) of all images with a certain SpecialFormat ID (SFId).
    /// </summary>
    /// <param name="id">ID of special format.</param>
    /// <param name="maxResults">Maximum number of results (0 means unlimited)</param>
    public static IEnumerable<uint> GetImageIdsOfGivenSpecialFormatId( uint id, int maxResults = 0 )
    {
      using( LogManager.Tracer tracer = LogManager.GetTracer( Logger ) )
      {
        // Only when Sichtbarkeitsbeschraenkung is set are results narrowed to ids in
        // v_bild_restricted; otherwise every matching image is returned.
        string restricted = Sichtbarkeitsbeschraenkung ? " and id in (select id from v_bild_restricted) " : string.Empty;
        // Zero means unlimited, so no fetch clause is added. With maxResults 50 the query ends in
        // " fetch first 50 rows only".
        string limitSql = maxResults != 0 ? string.Format(" fetch first {0} rows only", maxResults) : string.Empty;

        SpecialFormatDetail detail = GetSpecialFormatDetailForId( id );
        // An unknown special format id yields an empty sequence rather than throwing.
        if( detail == null ) yield break;

        uint extensionId = 0;
        // The image table is keyed by extension id, so the format's extension must first be mapped
        // to its id.
        if( !GetExtensionId( detail.Extension, ref extensionId ) ) yield break;

        List<string> ids = ExecuteQueryReport( "select id from bild where ext=$1" + restricted + limitSql, extensionId );

        if( ids == null ) yield break;

        int iIds = ids.Count;

        // The count is capped again here, so no more than maxResults ids are yielded even if the
        // query returns more rows. A negative maxResults still adds a fetch clause but skips this
        // cap.
        if( maxResults > 0 && iIds > maxResults ) iIds = maxResults;

        for( int index = 0; index < iIds; index++ )
        {
          uint imageId = 0;
          // Rows that do not parse as an unsigned integer are skipped without counting as an
          // error, so fewer than iIds ids may be returned.
          if( !uint.TryParse( ids[index], out imageId ) ) continue;
          yield return imageId;
        }

        ids = null;
      }
    }

  }
}
