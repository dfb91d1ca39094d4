using OTAH_MAUI.BusinessObjects;
using SQLite;
using System.Reflection;

namespace OTAH_MAUI.Databases;

/// <summary>
/// Database service class
/// </summary>
public class DatabaseService
{
    /// <summary>
    /// Connection property
    /// </summary>
    private SQLiteConnection _connection { get; }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="databasePath">the path of the db</param>
    public DatabaseService(string databasePath)
    {
        // Copy the file to the local storage
        Task.Run(CopyFileFromResourcesToAppDataDirAsync).Wait();
        // The connection is opened only after the copy has finished, so it sees the bundled file.
        // With Create, a missing file is created empty instead of failing.
        _connection = new SQLiteConnection(databasePath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.SharedCache, true);
    }

    /// <summary>
    /// Gets all activities from the database.
    /// </summary>
    /// <returns>A list of all activities.</returns>
    public List<Activite> GetAllItemsActivite()
    {
        // Reads the whole table into memory at once, with no filtering in SQL.
        return _connection.Table<Activite>().ToList();
    }

    /// <summary>
    /// GetAllItemsTarifMCOPrive method
    /// </summary>
    /// <returns>liste de TarifMCOPrive</returns>
    public List<TarifMCOPrive> GetAllItemsTarifMCOPrive()
    {
        return _connection.Table<TarifMCOPrive>().ToList();
    }

    /// <summary>
    /// GetAllItemsTarifMCOPublic method
    /// </summary>
    /// <returns>liste de TarifMCOPublic</returns>
    public List<TarifMCOPublic> GetAllItemsTarifMCOPublic()
    {
        return _connection.Table<TarifMCOPublic>().ToList();
    }

    /// <summary>
    /// GetAllItemsTauxEvolMCOPrive method
    /// </summary>
    /// <returns>liste de TauxEvolMCOPrive</returns>
    public List<TauxEvolMCOPrive> GetAllItemsTauxEvolMCOPrive()
    {
        return _connection.Table<TauxEvolMCOPrive>().ToList();
    }

    /// <summary>
    /// GetAllItemsTauxEvolMCOPublic method
    /// </summary>
    /// <returns>liste de TauxEvolMCOPublic</returns>
    public List<TauxEvolMCOPublic> GetAllItemsTauxEvolMCOPublic()
    {
        return _connection.Table<TauxEvolMCOPublic>().ToList();
    }

    /// <summary>
    /// GetAllItemsTarifSSRPrive method
    /// </summary>
    /// <returns>liste de TarifSSRPrive</returns>
    public List<TarifSSRPrive> GetAllItemsTarifSSRPrive()
    {
        return _connection.Table<TarifSSRPrive>().ToList();
    }

    /// <summary>
    /// GetAllItemsTarifSSRPublic method
    /// </summary>
    /// <returns>liste de TarifSSRPublic</returns>
    public List<TarifSSRPublic> GetAllItemsTarifSSRPublic()
    {
        return _connection.Table<TarifSSRPublic>().ToList();
    }

    /// <summary>
    /// Copies the database file from the resources to the local storage.
    /// </summary>
    public static async Task CopyFileFromResourcesToAppDataDirAsync()
    {
        // The embedded resource is looked up by name in this assembly. A missing name throws
        // FileNotFoundException rather than returning null.
        var assembly = Assembly.GetExecutingAssembly();
        // Must match the manifest resource name exactly.
        var name = "databaseOTAH24.db3";
        using Stream resourceStream = assembly.GetManifestResourceStream(name) ?? throw new FileNotFoundException("Resource not found", name);
        using FileStream outputFileStream =
        new(Constants.DatabasePath, FileMode.Create, FileAccess.Write);
        // FileMode.Create replaces any existing file. The constructor waits on this task, so every
        // new DatabaseService overwrites the local copy with the bundled one.
        await resourceStream.CopyToAsync(outputFileStream);
    }
}
