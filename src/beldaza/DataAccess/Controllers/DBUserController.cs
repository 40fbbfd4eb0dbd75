namespace beldaza.DataAccess.Controllers
{
    /// <summary>
    /// The user table holds at most one row.
    /// </summary>
    public class DBUserController : DBControllerBase<User>
    {
        /// <summary>
        /// Null when no user is stored.
        /// </summary>
        public User RetrieveUserTable()
        {
            return Rows().FirstOrDefault();
        }

        /// <summary>
        /// Writes the user over the stored one, or stores it when there is none.
        /// </summary>
        public void UpdateUserTable(User user)
        {
            m_connection.RunInTransaction(() =>
            {
                DeleteAllEntries();
                Insert(user);
            });
        }
    }
}
