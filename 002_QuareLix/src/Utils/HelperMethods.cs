/*
 * Converts data sizes between text labels and kilobyte counts, picks a Polish plural form for a
 * number, and finds avatar files in PCLStorage local storage keyed by user id. The size methods
 * share the _sizes table, whose index is the power of 1024 relative to a kilobyte, so every
 * numeric size they take or return is in KB. The avatar helpers chain: GetSavedAvatarFile calls
 * AvatarFileExist first and opens the file only when it exists.
 */
using System;
using System.Threading.Tasks;
using QuareLix.Enums;
using QuareLix.Utils.Interfaces;
using PCLStorage;

namespace QuareLix.Utils
{
    public static class HelperMethods
    {
        #region data converter

        /// <summary>
        /// Index i stands for a factor of 1024^i KB (KB=0, MB=1, GB=2, TB=3), and every loop below
        /// relies on this order.
        /// </summary>
        private static readonly string[] _sizes = { "KB", "MB", "GB", "TB" };

        /// <summary>
        ///     1GB = 1024MB = 1048576KB
        /// </summary>
        private const double BYTE_SIZE = 1024;

        /// <summary>
        /// This is the index of MB. The label pickers never go below it, so sizes under 1 MB show
        /// as a fraction of a MB rather than in KB.
        /// </summary>
        private const int DEFAULT_DATA_SIZE_LABEL_INDEX = 1;

        /// <summary>
        /// Example: "1,5 GB" returns number: 1572864
        /// </summary>
        /// <param name="label">
        /// Data description for example: 1 KB, 1 MB, 9,5 GB, 0,09 TB
        /// </param>
        /// <returns>
        /// For negative result function returns negative input
        /// </returns>
        public static double GetDataSizeFromLabel(string label)
        {
            // Upper-casing lets "1,5 gb" match. A null label throws here.
            label = label.ToUpper();
            double rawSize = 0;
            for (int i = 0; i < _sizes.Length; i++)
            {
                // The suffix must include the leading space, so "1,5GB" matches nothing and yields
                // 0.
                if (label.EndsWith(" " + _sizes[i], StringComparison.Ordinal))
                {
                    // The unit is stripped and a comma becomes a point, so both decimal styles
                    // parse under the invariant culture. If parsing fails, rawSize is set to 0 and
                    // stays 0 after scaling.
                    double.TryParse(
                        label.Replace(" " + _sizes[i], string.Empty).Replace(",", "."),
                        System.Globalization.NumberStyles.Number,
                        System.Globalization.CultureInfo.InvariantCulture,
                        out rawSize);

                    // Trace for "1,5 GB": i=2, so 1.5 * 1024^2 = 1572864 KB.
                    rawSize *= (Math.Pow(BYTE_SIZE, i));
                    break;
                }
            }
            //no label found -> throw away the data :3
            return rawSize;
        }

        /// <summary>
        /// Example: 1572864 returns string: "1.5 GB"
        /// </summary>
        /// <param name="sizeInKbytes">
        /// Input in KBytes
        /// </param>
        /// <param name="format">
        /// Define format of casted double to the string.
        /// Default format = "#0.##" two digits after point
        /// </param>
        /// <returns>
        /// For negative input function returns a negative value in MB.
        /// </returns>
        public static string GetLabelFromDataSize(double sizeInKbytes, string format = "#0.##")
        {
            string result = string.Empty;
            // Walks from TB down and takes the largest unit that gives at least 1, stopping at MB
            // at the latest. 1572864 KB gives 1.5 GB, 512 KB gives 0.5 MB, and negative input
            // always lands on MB.
            for (int i = _sizes.Length - 1; i >= 0; i--)
            {
                double processedSize = (sizeInKbytes / Convert.ToDouble(Math.Pow(BYTE_SIZE, i)));
                if (processedSize >= 1 || i <= DEFAULT_DATA_SIZE_LABEL_INDEX)
                {
                    // ToString(format) uses the current culture, so the decimal separator may be a
                    // comma.
                    result = processedSize.ToString(format) + " " + _sizes[i];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Chooses the unit the same way as GetLabelFromDataSize, but returns the scaled number and
        /// the unit text separately, for example (1.5, "GB") for 1572864.
        /// </summary>
        public static (double, string) GetInfoFromDataSize(double sizeInKbytes)
        {
            (double, string) tuple = (0, null);
            for (int i = _sizes.Length - 1; i >= 0; i--)
            {
                double processedSize = (sizeInKbytes / Convert.ToDouble(Math.Pow(BYTE_SIZE, i)));
                if (processedSize >= 1 || i <= DEFAULT_DATA_SIZE_LABEL_INDEX)
                {
                    tuple.Item1 = processedSize;
                    tuple.Item2 = _sizes[i];
                    break;
                }
            }

            return tuple;
        }

        /// <summary>
        /// Divides by the factor for toSize, so 2048 KB to "MB" gives 2. The unit match is exact
        /// and case-sensitive, and an unknown unit returns 0.
        /// </summary>
        public static double ConvertDataSize(double sizeInKbytes, string toSize = "MB")
        {
            for (int i = _sizes.Length - 1; i >= 0; i--)
            {
                if (_sizes[i] == toSize)
                {
                    return (sizeInKbytes / Convert.ToDouble(Math.Pow(BYTE_SIZE, i)));
                }
            }

            return 0;
        }

 

        #endregion

        /// <summary>
        /// Works on the integer part of packageValue. version1 is the singular form, version2 the
        /// form for 2-4, and version3 everything else. So 1 gives version1; 3 and 22 give version2;
        /// 0, 5, 11, 12 and 21 give version3. 1.5 truncates to 1 and gives version1, and negative
        /// values fall through to version3.
        /// </summary>
        public static String CreateCorrectPackageText(decimal packageValue, string version1, string version2,
            string version3)
        {
            /*
             * imien: 1 -> godzina, 2,3,4 ->godziny, xx -> godzin, xxxx -> godzin
             * MB KB: 1 -> kilobajt, 2,3,4 ->kilobajty, xx ->kilobajtów, xxxx -> kilobajtów
             */
            if ((int)packageValue % 10 == 1)
            {
                // Numbers that end in 1 but are above 10, such as 11, 21 and 101, take the plural
                // form.
                if (packageValue > 10)
                {
                    //10 > 11 12 13 14....21 31 41 ..81 91    (NIE GODZINA)
                    return version3;
                }
                else
                {
                    return version1;
                }
            }
            else if ((int)packageValue % 10 == 2 || (int)packageValue % 10 == 3 || (int)packageValue % 10 == 4)
            {
                if (packageValue > 10)
                {
                    // Endings 12-14 in any hundred, such as 112 and 213, take the plural form even
                    // though their last digit is 2-4.
                    if (((int)packageValue % 100 == 12 || (int)packageValue % 100 == 13 || (int)packageValue % 100 == 14))
                    {
                        //10 > 12 - 14 112 - 114 212 - 214....912-914   (to nie jest godzina !!!)
                        return version3;
                    }
                }

                return version2;
            }
            else
            {
                return version3;
            }
        }

        public static async Task<bool> AvatarFileExist(string userId)
        {
            // A null or empty id counts as no file, and storage is not touched.
            if (string.IsNullOrEmpty(userId))
                return false;

            // The user id itself serves as the file name in local storage.
            var f = await FileSystem.Current.LocalStorage.CheckExistsAsync(userId) ==
                    ExistenceCheckResult.FileExists;
            return f;
        }

        public static async Task<IFile> GetSavedAvatarFile(string userId)
        {
            var f = await AvatarFileExist(userId);
            // Null means there is no saved avatar, which also covers an empty id.
            if (!f) return null;

            IFile file = await FileSystem.Current.LocalStorage.GetFileAsync(userId);
            return file;
        }
    }
}
