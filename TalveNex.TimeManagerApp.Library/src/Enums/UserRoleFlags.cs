/*
 * User role flags with Dutch Description labels; some roles are composites, so one value can carry
 * several bits and match several roles.
 */
using System;
using System.ComponentModel;

namespace TalveNex.TimeManagerApp.Library.Enums
{
    [Flags]
    public enum UserRoleFlags
    {
        [Description("Geen rechten")]
        None = 0,
        [Description("Gebruiker")]
        User = 1,
        [Description("Demo")]
        Demo = 1 << 1,
        /// <summary>
        /// Tagger is 5 (1|4) and Pusher is 9 (1|8), so each also passes HasFlag(User) or a bitwise
        /// AND with User.
        /// </summary>
        [Description("Tagger")]
        Tagger = User | (1 << 2),
        [Description("Schuiver")]
        Pusher = User | (1 << 3),
        /// <summary>
        /// Employee, Student and Visitor do not include the User bit, unlike Tagger and Pusher.
        /// </summary>
        [Description("Medewerker")]
        Employee = 1 << 4,
        [Description("Student")]
        Student = 1 << 5,
        [Description("Bezoeker")]
        Visitor = 1 << 6,
        /// <summary>
        /// Every role a menu item open to all may be shown to.
        /// </summary>
        [Description("Algemeen")]
        General = Employee | Student | Visitor
    }
}
