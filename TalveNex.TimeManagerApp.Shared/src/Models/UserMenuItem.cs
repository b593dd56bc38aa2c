using System;
using TalveNex.TimeManagerApp.Library.Enums;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Models
{
    /// <summary>
    /// An entry of the first-login introduction; PageType is the explanation page it opens.
    /// </summary>
    public sealed class UserMenuItem
    {
        public string Title { get; set; }
        public ImageSource Icon { get; set; }
        public string Description { get; set; }
        public UserRoleFlags RequiredUserRoles { get; set; }
        public Type PageType { get; set; }
    }
}
