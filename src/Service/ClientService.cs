/*
 * Returns a user's column configuration by passing the call to a repository that the caller
 * supplies or that is built over a new RetargetingReportEntities context.
 */
using Partner.GarreLia.Models;
using Partner.GarreLia.Repository;
using System.Collections.Generic;

namespace Partner.GarreLia.Service
{
    public class ClientService
    {
        private ICommonRepository _iComRepository;

        public ClientService()
        {
            _iComRepository = new CommonRepository(new Entity.RetargetingReportEntities());
        }

        public ClientService(ICommonRepository _iComRepository)
        {
            this._iComRepository = _iComRepository;
        }

        #region Client Configuration
        public List<ColModel> GetReportConfiguration(int userId)
        {
            List<ColModel> colList = new List<ColModel>();
            // The repository's list replaces the empty one made above and is returned as is.
            colList = _iComRepository.GetReportConfiguration(userId);
            return colList;
        }
        #endregion
    }
}
