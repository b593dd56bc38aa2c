using TalveNex.TimeManagerApp.Library.ResponseObjects;
using System.Threading.Tasks;

namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    /// <summary>
    /// Interface to get the access to rest calls of the Employees API controller.
    /// </summary>
    public interface IEmployeeService
    {
        /// <summary>
        /// Gets Employee info.
        /// </summary>
        /// <returns>EmployeeInfoRespons object</returns>
        Task<EmployeeInfoResponse> GetEmployeeInfo();
        /// <summary>
        /// Gets Schedule info.
        /// </summary>
        /// <returns>ScheduleInfoResponse object</returns>
        Task<ScheduleInfoResponse> GetScheduleInfo();
    }
}
