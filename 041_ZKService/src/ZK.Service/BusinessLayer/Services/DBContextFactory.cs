/*
 * Creates a new ZKDBEntities context on each call, either with its parameterless constructor or
 * with a connection string supplied by the caller.
 */
using System;
using ZK.Service.BusinessLayer.Interfaces;
using ZK.Service.DBContext;

namespace ZK.Service.BusinessLayer.Services
{
    public class DBContextFactory : IDBContextFactory
    {

        public ZKDBEntities CreateDBContext()
        {
            var dbContext = new ZKDBEntities();

            return dbContext;
        }



        public ZKDBEntities CreateDBContext(string connectionString)
        {
            // Empty or whitespace-only strings are rejected as well as null.
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                throw new ArgumentNullException("connectionString");
            }

            var dbContext = new ZKDBEntities(connectionString);
            return dbContext;
        }
    }
}
