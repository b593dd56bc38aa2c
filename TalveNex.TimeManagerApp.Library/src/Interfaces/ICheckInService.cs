/*
 * Contract for a check-in service that starts, updates and ends check-ins, reads one check-in, the
 * latest or the full history, and reports current state.
 */
using TalveNex.TimeManagerApp.Library.ResponseObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalveNex.TimeManagerApp.Library.Interfaces
{
    public interface ICheckInService
    {
        bool IsCheckedIn { get; }

        Task<Guid?> CheckIn(string initiator = null);

        /// <summary>
        /// Unlike CheckIn and CheckOut, this returns a non-nullable Guid and its initiator has no
        /// default.
        /// </summary>
        Task<Guid> CheckInUpdate(string initiator);

        Task<Guid?> CheckOut(string initiator = null);

        Task<CheckInItemResponse> GetCheckIn(string checkInId);

        Task<CheckInItemResponse> GetLastCheckIn();

        Task<IEnumerable<CheckInItemResponse>> GetCheckInHistory();
    }
}
