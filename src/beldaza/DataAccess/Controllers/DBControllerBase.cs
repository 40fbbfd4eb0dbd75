using System;
using System.Collections.Generic;
using System.IO;
using SQLite;

namespace beldaza.DataAccess.Controllers
{
    /// <summary>
    /// One table of entity T in the app's single SQLite file, kept in the app's personal folder.
    /// </summary>
    public abstract class DBControllerBase<T> where T : new()
    {
        protected SQLiteConnection m_connection;

        protected DBControllerBase()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            m_connection = new SQLiteConnection(Path.Combine(folder, "dradato.db3"));
        }

        public void Create()
        {
            m_connection.CreateTable<T>();
        }

        public void DropTable()
        {
            m_connection.DropTable<T>();
        }

        public void DeleteAllEntries()
        {
            m_connection.DeleteAll<T>();
        }

        public void Insert(T item)
        {
            m_connection.Insert(item);
        }

        /// <summary>
        /// The table ends up holding exactly these rows.
        /// </summary>
        protected void CreateAndPopulate(IEnumerable<T> items)
        {
            m_connection.CreateTable<T>();
            m_connection.DeleteAll<T>();
            m_connection.InsertAll(items);
        }

        protected TableQuery<T> Rows()
        {
            return m_connection.Table<T>();
        }
    }
}
