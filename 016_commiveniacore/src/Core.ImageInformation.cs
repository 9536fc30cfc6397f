/*
 * Exposes an image's metadata and related assets as lazily evaluated sequences. GetDuplicates
 * loads the source asset's information and asks GetDuplicateQuery for a query matching the chosen
 * EXIF criteria. It packs the criterion values into consecutive parameters after the file size and
 * runs the query. It then turns the returned text lines into distinct asset ids other than the
 * source, capped by maxResults. The other members wrap the stored collections or Core lookups for
 * this image's id or group id.
 */
using System;
using System.Collections.Generic;

using com.mivenia.framework.common;
using System.Data.SqlTypes;
using com.mivenia.core.util;
using com.mivenia.framework.common.logging;

namespace com.mivenia.core {
	public partial class Core {

		public partial class ImageInformation {
			#region Methods

			#region Public Methods
			
			/// <summary>
			/// Forwards the visibility groups Core returns for ImageId; as an iterator, the lookup
			/// runs only when the caller enumerates.
			/// </summary>
			public IEnumerable<string> GetPictureVisibilityGroup() {
				foreach (string group in Core.GetVisibilityGroups(ImageId)) {
					yield return group;
				}
			}

			/// <summary>
			/// Gets the duplicates of the given asset, compared by file size and optionally by EXIF date, time and camera model.
			/// </summary>
			public static IEnumerable<uint> GetDuplicates(uint idAsset, bool checkExifDate, bool checkExifTime, bool checkExifModel, int maxResults) {
				// Because the method is an iterator, none of this runs until enumeration starts,
				// and the tracer is disposed when enumeration finishes or the enumerator is
				// disposed.
				using (var tracer = LogManager.GetTracer(Core.Logger)) {
					if (!Core.CheckAssetExists(idAsset, false)) { yield break; }
					var assetDuplicates = Core.ImageInformation.GetAssetInformation(idAsset);
					if (assetDuplicates == null) { yield break; }
					if (assetDuplicates.CountDuplicateImages == 0) { yield break; }
					// The date and time criteria both read CreationDate, so the method yields
					// nothing without it; the model criterion alone does not need it.
					if (checkExifDate || checkExifTime) {
						if (!assetDuplicates.CreationDate.HasValue) { yield break; }
					}
					int paramCount;
					string query = Core.ImageInformation.GetDuplicateQuery(checkExifDate, checkExifTime, checkExifModel, out paramCount);
					// Values are packed left to right into these slots so that, whichever criteria
					// are on, they follow the file size without gaps; for example, time and model
					// only puts the time in paramYear and the model in paramMonth.
					object paramYear, paramMonth, paramDay, paramTime, paramModel;
					paramYear = paramMonth = paramDay = paramTime = paramModel = null;
					if (checkExifDate) { paramYear = assetDuplicates.CreationDate.Value.Year; paramMonth = assetDuplicates.CreationDate.Value.Month; paramDay = assetDuplicates.CreationDate.Value.Day; }
					if (checkExifTime) {
						if (!checkExifDate) { paramYear = DatabaseTypeConverter.DbTime(assetDuplicates.CreationDate.Value.Hour, assetDuplicates.CreationDate.Value.Minute, assetDuplicates.CreationDate.Value.Second); }
						else { paramTime = DatabaseTypeConverter.DbTime(assetDuplicates.CreationDate.Value.Hour, assetDuplicates.CreationDate.Value.Minute, assetDuplicates.CreationDate.Value.Second); }
					}
					if (checkExifModel) {
						if (checkExifDate) {
							if (checkExifTime) { paramModel = assetDuplicates.CameraModel; }
							else { paramTime = assetDuplicates.CameraModel; }
						} else {
							if (checkExifTime) { paramMonth = assetDuplicates.CameraModel; }
							else { paramYear = assetDuplicates.CameraModel; }
						}
					}
					List<string> resultLines = null;
					// paramCount from GetDuplicateQuery decides how many leading slots are passed;
					// a count outside 1 to 6 leaves resultLines null and yields nothing.
					switch (paramCount) {
						case 1:
							resultLines = Core.ExecuteQueryReport(query, assetDuplicates.FileSize);
							break;
						case 2:
							resultLines = Core.ExecuteQueryReport(query, assetDuplicates.FileSize, paramYear);
							break;
						case 3:
							resultLines = Core.ExecuteQueryReport(query, assetDuplicates.FileSize, paramYear, paramMonth);
							break;
						case 4:
							resultLines = Core.ExecuteQueryReport(query, assetDuplicates.FileSize, paramYear, paramMonth, paramDay);
							break;
						case 5:
							resultLines = Core.ExecuteQueryReport(query, assetDuplicates.FileSize, paramYear, paramMonth, paramDay, paramTime);
							break;
						case 6:
							resultLines = Core.ExecuteQueryReport(query, assetDuplicates.FileSize, paramYear, paramMonth, paramDay, paramTime, paramModel);
							break;
					}
					if (resultLines == null) { yield break; }

					var assetsIds = new List<uint>();
					// Skips blank and non-numeric lines, the source asset itself and repeated ids,
					// keeping the ids in the order they were first seen.
					foreach (string line in resultLines) {
						uint idRead;
						if (string.IsNullOrEmpty(line)) continue;
						if (!uint.TryParse(line, out idRead)) continue;
						if (idRead != idAsset) {
							if (!assetsIds.Contains(idRead)) { assetsIds.Add(idRead); }
						}
					}

					IEnumerator<uint> enumerator = assetsIds.GetEnumerator();
					int iterations = 0;
					while (enumerator.MoveNext()) {
						uint id = enumerator.Current;
						// A maxResults of zero or less means no limit; with 2, reading the third
						// id raises iterations to 3 and stops before yielding it.
						if (maxResults > 0 && ++iterations > maxResults) { break; }
						yield return id;
					}
					yield break;
				}
			}

			public IEnumerable<uint> GetImagesFromSamePicture() {
				var images = Core.GetGroupedAssets(ImageGroupId, 100);
				foreach (uint image in images)
				{
					yield return image;
				}
				yield break;
			}

			/// <summary>
			/// These getters wrap the private collections in iterators, so callers can read the
			/// items but not change the collections through the returned sequence.
			/// </summary>
			public IEnumerable<string> GetKeyWords() {
				foreach (string keyWord in _keyWords) {
					yield return keyWord;
				}
			}

			public IEnumerable<string> GetCategories() {
				foreach (string category in _categories) {
					yield return category;
				}
			}

			public IEnumerable<string> GetLocationNames() {
				foreach (string locationName in _locationNames) {
					yield return locationName;
				}
			}

			public IEnumerable<Core.PersonName> GetPicturedPersonNames() {
				foreach (Core.PersonName personName in _picturedPersonNames) {
					yield return personName;
				}
			}

			/// <summary>
			/// Yields each pictured person's NameSeparated value instead of the PersonName object.
			/// </summary>
			public IEnumerable<string> GetPicturedPersonNamesSeparated() {
				foreach (Core.PersonName personName in _picturedPersonNames) {
					yield return personName.NameSeparated;
				}
			}
			#endregion

			#endregion
		}
	}
}
