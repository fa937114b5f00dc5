using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Opc.Ua.Gds.Server.Database.Linq
{
    /// <summary>
    /// An applications database kept in a JSON file that every change rewrites.
    /// </summary>
    public sealed class JsonApplicationsDatabase : ApplicationsDatabaseBase
    {
        /// <summary>
        /// The file the database is kept in; null keeps it in memory only.
        /// </summary>
        [JsonIgnore]
        public string FileName { get; private set; }

        /// <summary>
        /// Opens the database in <paramref name="fileName"/>, or creates it there when the file
        /// does not exist yet.
        /// </summary>
        public static JsonApplicationsDatabase Load(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException("A database file name is required.", nameof(fileName));
            }
            JsonApplicationsDatabase database = null;
            if (File.Exists(fileName))
            {
                byte[] json = File.ReadAllBytes(fileName);
                database = JsonSerializer.Deserialize(json, GdsApplicationsDatabaseJsonContext.Default.JsonApplicationsDatabase);
            }
            database ??= new JsonApplicationsDatabase();
            database.FileName = fileName;
            return database;
        }

        /// <summary>
        /// Writes the database next to its file and then moves it over the file, so a crash
        /// never leaves a half-written database.
        /// </summary>
        protected override void SaveChanges()
        {
            if (FileName == null)
            {
                return;
            }
            string directory = Path.GetDirectoryName(Path.GetFullPath(FileName));
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            string staging = FileName + ".pending";
            File.WriteAllBytes(
                staging,
                JsonSerializer.SerializeToUtf8Bytes(this, GdsApplicationsDatabaseJsonContext.Default.JsonApplicationsDatabase));
            File.Move(staging, FileName, overwrite: true);
        }
    }
}
