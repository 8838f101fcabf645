using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

// Every test that touches a database sets the domain's |DataDirectory|, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValneRo.Tests
{
    /// <summary>
    /// Databases made from 002_ValneRoServices/schema.sql, and the users that no operation creates.
    /// </summary>
    public static class Database
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// The database that the started services use (start.sh creates it).
        /// </summary>
        public static readonly string Hosted = Path.Combine(Root, "002_ValneRoServices", "App_Data", "ValneRo.sdf");

        private static string FindRoot(string folder)
        {
            return File.Exists(Path.Combine(folder, "002_ValneRoServices", "schema.sql")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar)));
        }

        /// <summary>
        /// Points ValneRoConnectionString at a new folder holding a fresh database.
        /// </summary>
        public static string CreateFresh()
        {
            string folder = Path.Combine(Path.GetTempPath(), "valnero-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            string file = Path.Combine(folder, "ValneRo.sdf");
            Execute(file, File.ReadAllText(Path.Combine(Root, "002_ValneRoServices", "schema.sql")));
            return file;
        }

        /// <summary>
        /// Inserts a user ("INS" inspector, "ADM" administrator), as the README tells an installer to.
        /// </summary>
        public static Guid AddUser(string file, string tipo, string nombreUsuario, string contraseña, DateTime? fechaBaja = null)
        {
            Guid id = Guid.NewGuid();
            Execute(file, "INSERT INTO Usuarios (IdUsuario, Codigo, Nombre, Apellidos, NombreUsuario, Contraseña, FechaBaja, Tipo) VALUES (@id, @codigo, 'Nombre', @apellidos, @nombreUsuario, @contrasena, @fechaBaja, @tipo)",
                "@id", id, "@codigo", tipo + nombreUsuario.Length, "@apellidos", "Apellidos " + nombreUsuario, "@nombreUsuario", nombreUsuario,
                "@contrasena", contraseña, "@fechaBaja", fechaBaja, "@tipo", tipo);
            return id;
        }

        private static void Execute(string file, string sql, params object[] parameters)
        {
            using (var connection = new SqliteConnection("Data Source=" + file + ";BinaryGUID=False"))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
