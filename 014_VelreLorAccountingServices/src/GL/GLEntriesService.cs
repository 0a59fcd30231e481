namespace VelreLor.AccountingServices.GL
{
    using VelreLor.AccountingServices.Common;
    using VelreLor.AccountingServices.GL.Mapper;
    using VelreLor.AccountingServices.GL.Model;
    using VelreLor.AccountingServices.Interfaces.GL;    
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Entities;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Service class for more GL entries specific queries
    /// </summary>
    public class GLEntriesService : IGLEntriesService
    {
        /// <summary>
        /// The gl transaction repo
        /// </summary>
        private IGLTTransactionRepository _transactionRepo;

        /// <summary>
        /// A mapper
        /// </summary>
        private IModelMapper<GLEntryModel, GLTTransaction> _mapper = new GLEntryMapper();

        /// <summary>
        /// CTOR that is intended for use by Unity Configuration
        /// </summary>
        /// <param name="transactionRepo">The transaction repo.</param>
        public GLEntriesService(IGLTTransactionRepository transactionRepo)
        {
            _transactionRepo = transactionRepo;
        }

        /// <summary>
        /// Gets all entries.
        /// </summary>
        /// <returns></returns>
        public IList<GLEntryModel> GetAll()
        {
            // Only transactions whose Application_of_Origin is exactly "GL" are returned; the
            // match is case sensitive.
            var trans = _transactionRepo.GetAll().Where(x => x.Application_of_Origin == "GL");

            var list = new List<GLEntryModel>();
            foreach (var tran in trans)
            {
                list.Add(EntityToModel(tran));
            }

            return list;
        }

        /// <summary>
        /// Saves the specified entries.
        /// </summary>
        /// <param name="entries">The entries.</param>
        /// <exception cref="System.Exception"></exception>
        public void Save(IList<GLEntryModel> entries)
        {
            // Check for errors reported in the application and stop saving
            // and inform the user.
            foreach (GLEntryModel model in entries)
            {
                // The model's indexer with "Debit" returns an error message for that column; any
                // non-empty message stops the save, and that message becomes the exception text.
                if (!string.IsNullOrEmpty(model["Debit"]))
                {
                    throw new Exception(model["Debit"]);
                }
            }

            // Credits and debits are added together and the total must come to zero. This only
            // works if credits are stored as negatives, for example a debit of 100.00 against a
            // credit of -100.00.
            double c = entries.Sum(x => x.Credit);
            double d = entries.Sum(x => x.Debit);
            // The total is rounded to two decimals so that leftover double-precision error does
            // not count as out of balance. For example, 0.004 rounds to 0 and passes, while 0.006
            // rounds to 0.01 and fails.
            double sum = Math.Round(c + d, 2);
            if (sum != 0)
            {
                // Nothing is written here; the method only raises errors, and a balanced set
                // returns without action.
                throw new Exception("The totals are out of balance, off by " + sum.ToString("0.00"));
            }
        }

        /// <summary>
        /// Entities to model.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns></returns>
        private GLEntryModel EntityToModel(GLTTransaction entity)
        {
            var model = new GLEntryModel();
            _mapper.SetModelFields(model, entity);
            model.IsDirty = false;

            return model;
        }
    }
}
