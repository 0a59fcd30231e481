using System;
using System.Collections.Generic;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Writes the records gathered in an <see cref="EntityContainer"/> through their registered repositories, in one
    /// transaction on the company data folder: either all of them are saved or none.
    /// </summary>
    public class RepositoryUnitOfWork : IRepositoryUnitOfWork
    {
        private readonly string _dataFolderPath;
        private readonly List<object> _repositories = new List<object>();

        /// <summary>Creates the unit of work for a company data folder.</summary>
        public RepositoryUnitOfWork(string dataFolderPath)
        {
            _dataFolderPath = dataFolderPath;
        }

        /// <summary>Registers a repository that records are written through.</summary>
        public void RegisterRepository(object repository)
        {
            _repositories.Add(repository);
        }

        /// <summary>Adds or updates each gathered record (<see cref="EntityContainer.Entities"/>) through its repository.</summary>
        public void Save(object entities)
        {
            using (PervasiveTransaction transaction = new PervasiveTransaction(_dataFolderPath))
            {
                foreach (EntityContainer.Item item in (IEnumerable<EntityContainer.Item>)entities)
                {
                    if (!_repositories.Contains(item.Repository))
                    {
                        throw new InvalidOperationException("The repository of " + item.Entity.GetType().Name + " is not registered with the unit of work.");
                    }

                    item.Repository.GetType().GetMethod(item.IsNew ? "Add" : "Update", new[] { item.Entity.GetType() })
                        .Invoke(item.Repository, new[] { item.Entity });
                }

                transaction.Commit();
            }
        }
    }
}
