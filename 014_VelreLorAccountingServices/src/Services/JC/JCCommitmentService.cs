/*
 * Reads job-cost commitments: one commitment header with its vendor's name, or the commitment's
 * item list. Each method runs the validator's ValidateId and ValidateGet checks and throws one
 * ArgumentException whose message joins the errors with newlines. The repositories and validator
 * are resolved once in the constructor and shared by both methods.
 */
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AcctgInfrastructure.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.JC
{
    public class JCCommitmentService : IJCCommitmentService
    {
        private readonly IJCMCommitmentRepository _jcmCommitmentRepository;

        private readonly IJCMCommitmentItemForListRepository _jcmCommitmentItemForListRepository;

        private readonly IJCCommitmentServiceValidator _jCCommitmentServiceValidator;

        /// <summary>
        /// A null container throws ArgumentNullException; otherwise all three dependencies are
        /// resolved here, before either method can run.
        /// </summary>
        public JCCommitmentService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            _jcmCommitmentRepository = container.Resolve<IJCMCommitmentRepository>();
            _jcmCommitmentItemForListRepository = container.Resolve<IJCMCommitmentItemForListRepository>();
            _jCCommitmentServiceValidator = container.Resolve<IJCCommitmentServiceValidator>();

        }

        public JCMCommitmentBusEntity GetCommitment(string commitment)
        {
            IEnumerable<String> validationErrors = _jCCommitmentServiceValidator.ValidateId(commitment);
            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\n", validationErrors));
            }

            JCMCommitmentKey key = new JCMCommitmentKey();
            key.Commitment = commitment;
            var entity = new JCMCommitmentBusEntity();
            // The repository is queried before ValidateGet runs, so the lookup happens even when
            // ValidateGet then rejects the id.
            entity.Commitment = _jcmCommitmentRepository.Get(key);

            validationErrors = _jCCommitmentServiceValidator.ValidateGet(key.Commitment);
            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\n", validationErrors));
            }

            // A null or empty vendor code skips the lookup, and an unknown vendor leaves
            // VendorName at its default.
            if (!String.IsNullOrEmpty(entity.Commitment.Vendor))
            {
                // This repository is created on each call rather than resolved from the container.
                var vendor = new APVendorRepository().Get(entity.Commitment.Vendor);
                if (vendor != null)
                {
                    entity.VendorName = vendor.Name;
                }
            }

            return entity;
        }

        public IEnumerable<JCMCommitmentItemForList> GetCommitmentItemList(string commitmentId)
        {
            IEnumerable<JCMCommitmentItemForList> entities;
            IEnumerable<String> validationErrors = _jCCommitmentServiceValidator.ValidateId(commitmentId);
            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\n", validationErrors));
            }

            // Unlike GetCommitment, this method runs both checks before touching the repository.
            validationErrors = _jCCommitmentServiceValidator.ValidateGet(commitmentId);
            if (validationErrors.Any())
            {
                throw new ArgumentException(string.Join("\n", validationErrors));
            }

            try
            {
                entities = _jcmCommitmentItemForListRepository.GetListByCommitment(commitmentId);
            }
            catch (Exception exc)
            {
                // Only the message is carried over, so callers see every repository failure as an
                // ArgumentException without the original exception attached.
                throw new ArgumentException(exc.Message);
            }

            return entities;
        }
    }
}
