/*
 * LINQ to SQL context over the ValneRo.sdf file in isolated storage. Its two tables are mapped
 * from the attributes on OrdenTrabajo and Usuario, and every instance reuses one shared static
 * AttributeMappingSource.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace ValneRo.Mobile.Data
{
    [Database(Name = "ValneRo")]
    public class ValneRoDataContext : DataContext
    {
        private static MappingSource m_MappingSource = new AttributeMappingSource();

        public ValneRoDataContext() : base("Data Source=isostore:/ValneRo.sdf", m_MappingSource)
        {
        }

        public Table<OrdenTrabajo> OrdenesTrabajo
        {
            get
            {
                return this.GetTable<OrdenTrabajo>();
            }
        }

        public Table<Usuario> Usuarios
        {
            get
            {
                return this.GetTable<Usuario>();
            }
        }
    }
}
