/*
 * Wraps two GET calls to the backend API through the shared MobileClient and returns the
 * deserialized employee and schedule responses. Neither call catches exceptions, so failures reach
 * the caller.
 */
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using TalveNex.Toolkit.Base.Extensions;
using TalveNex.TimeManagerApp.Library;
using TalveNex.TimeManagerApp.Library.ResponseObjects;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TalveNex.TimeManagerApp.Shared.Services
{
    internal sealed class EmployeeService : ServiceBase, IEmployeeService
    {
        public EmployeeService() : base() { }

        public async Task<EmployeeInfoResponse> GetEmployeeInfo()
        {
            // Sends no query parameters and no cancellation token, so the call runs until the
            // client completes or fails.
            return await MobileClient.InvokeApiAsync<EmployeeInfoResponse>("Employee", method: System.Net.Http.HttpMethod.Get, null, CancellationToken.None);
        }

        public async Task<ScheduleInfoResponse> GetScheduleInfo()
        {
            return await MobileClient.InvokeApiAsync<ScheduleInfoResponse>("Schedule", method: System.Net.Http.HttpMethod.Get, null, CancellationToken.None);
        }
    }
}
