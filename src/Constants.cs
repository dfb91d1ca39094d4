using SQLite;

namespace OTAH_MAUI
{
    public class Constants
    {
        /// <summary>
        /// The file name carries the data set's year; changing it points the app at a different or
        /// new empty file.
        /// </summary>
        public const string DatabaseFilename = "databaseOTAH24.db3";

        /// <summary>
        /// Create makes an empty file if none exists, so a missing database gives empty lists
        /// rather than an error.
        /// </summary>
        public const SQLite.SQLiteOpenFlags Flags =
                // open the database in read/write mode
 SQLiteOpenFlags.ReadWrite |
                // create the database if it doesn't exist
 SQLiteOpenFlags.Create |
                // enable multi-threaded database access
 SQLiteOpenFlags.SharedCache;

        /// <summary>
        /// The file is kept in app-private local storage.
        /// </summary>
        public static string DatabasePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), DatabaseFilename);


    }
}
