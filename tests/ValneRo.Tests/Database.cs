using System;
using System.IO;
using Mono.Data.Sqlite;
using ValneRo.Services;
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
        /// Points ValneRoConnectionString at the database of the started services.
        /// </summary>
        public static void UseHosted()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.GetDirectoryName(Hosted));
        }

        /// <summary>
        /// Company, measure, client, address and service, added through the administration service
        /// as an administrator would; tag tells them from earlier ones.
        /// </summary>
        public static Servicio AddService(Administrativo admin, string tag)
        {
            var company = new Compañia { Codigo = "C1", Nombre = "Aguas" + tag };
            var measure = new Medida { Codigo = "M1", Nombre = "Agua" + tag, Unidades = "m3" };
            var client = new Cliente { Codigo = "K1", Nombre = "Eva", Apellidos = "Ruiz" + tag };
            var address = new Direccion { Codigo = "D1", Nombre = "Calle Mayor 1" + tag, CodigoPostal = "28001", Poblacion = "Madrid", Provincia = "Madrid" };
            var service = new Servicio { Codigo = "S1" + tag };
            Assert.True(new ValneRoAdministracion().AddCompany(admin, company));
            Assert.True(new ValneRoAdministracion().AddMeasure(admin, company.CompañiaId, measure));
            Assert.True(new ValneRoAdministracion().AddClient(admin, client));
            Assert.True(new ValneRoAdministracion().AddAddress(admin, client.ClienteId, address));
            Assert.True(new ValneRoAdministracion().AddService(admin, measure.MedidaId, address.DireccionId, service));
            return service;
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
