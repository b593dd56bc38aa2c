/*
 * Holds a user's profile fields and a seven-day work schedule as mutable properties that have
 * value equality. Every property setter passes its backing field by reference, the new value and
 * the property's name to SetProperty, which is inherited from BaseItem, so all writes go through
 * the base class. The schedule keeps three nullable TimeSpan values for each day: start, end and
 * break. Equals and GetHashCode both start from the base class's result and then fold in all
 * thirty-two backing fields, so the two methods stay consistent only while they list the same
 * fields.
 */
using System;

namespace TalveNex.TimeManagerApp.Shared.Models
{
  /// <summary>
  ///   User information info item.
  /// </summary>
  public sealed class UserInfoItem : BaseItem, IEquatable<UserInfoItem>
  {
    /// <summary>
    /// Sets nothing, so each field starts at its default: strings are null, doubles 0,
    /// ShowTripmeter false and every schedule TimeSpan null (unset).
    /// </summary>
    public UserInfoItem()
    {
    }

    private string _displayName;

    public string DisplayName
    {
      get => _displayName;
      // This setter shows the pattern every property here uses: the field goes by ref so
      // SetProperty can write it, and the name comes from nameof, so renaming a property also
      // renames the string that is passed.
      set => SetProperty(ref _displayName, value, nameof(DisplayName));
    }

    private string _givenName;

    public string GivenName
    {
      get => _givenName;
      set => SetProperty(ref _givenName, value, nameof(GivenName));
    }

    private string _employeeType;

    public string EmployeeType
    {
      get => _employeeType;
      set => SetProperty(ref _employeeType, value, nameof(EmployeeType));
    }

    private string _jobTitle;

    public string JobTitle
    {
      get => _jobTitle;
      set => SetProperty(ref _jobTitle, value, nameof(JobTitle));
    }

    private string _typeOfPayment;

    /// <summary>
    /// The name handed to SetProperty is the property name TypeofPayment, not the backing field's
    /// spelling, because it comes from nameof on the property.
    /// </summary>
    public string TypeofPayment
    {
      get => _typeOfPayment;
      set => SetProperty(ref _typeOfPayment, value, nameof(TypeofPayment));
    }

    private string _manager;

    public string Manager
    {
      get => _manager;
      set => SetProperty(ref _manager, value, nameof(Manager));
    }

    /// <summary>
    /// Kept as text rather than a number, so Equals compares it as a string: "1.0" and "1" count as
    /// different.
    /// </summary>
    private string _leaveBalance;

    public string LeaveBalance
    {
      get => _leaveBalance;
      set => SetProperty(ref _leaveBalance, value, nameof(LeaveBalance));
    }

    /// <summary>
    /// The overtime values are compared with double.Equals, so two NaN values count as equal.
    /// </summary>
    private double _overtimePaid;

    public double OvertimePaid
    {
      get => _overtimePaid;
      set => SetProperty(ref _overtimePaid, value, nameof(OvertimePaid));
    }

    private double _overtimeUnpaid;

    public double OvertimeUnpaid
    {
      get => _overtimeUnpaid;
      set => SetProperty(ref _overtimeUnpaid, value, nameof(OvertimeUnpaid));
    }

    /// <summary>
    /// Unlike the overtime values, Equals compares this with ==, so an item whose ratio is NaN is
    /// not equal even to itself.
    /// </summary>
    private double _fullTimeRatio;

    public double FullTimeRatio
    {
      get => _fullTimeRatio;
      set => SetProperty(ref _fullTimeRatio, value, nameof(FullTimeRatio));
    }
    private bool _showTripmeter;

    public bool ShowTripmeter
    {
      get => _showTripmeter;
      set => SetProperty(ref _showTripmeter, value, nameof(ShowTripmeter));
    }

    /// <summary>
    /// A null here is distinct from TimeSpan.Zero in Equals, but both add 0 to the hash. That is
    /// allowed, because only equal items need equal hashes.
    /// </summary>
    private TimeSpan? _startMonday;

    public TimeSpan? StartMonday
    {
      get => _startMonday;
      set => SetProperty(ref _startMonday, value, nameof(StartMonday));
    }

    private TimeSpan? _startTuesday;

    public TimeSpan? StartTuesday
    {
      get => _startTuesday;
      set => SetProperty(ref _startTuesday, value, nameof(StartTuesday));
    }

    private TimeSpan? _startWednesday;

    public TimeSpan? StartWednesday
    {
      get => _startWednesday;
      set => SetProperty(ref _startWednesday, value, nameof(StartWednesday));
    }

    private TimeSpan? _startThursday;

    public TimeSpan? StartThursday
    {
      get => _startThursday;
      set => SetProperty(ref _startThursday, value, nameof(StartThursday));
    }

    private TimeSpan? _startFriday;

    public TimeSpan? StartFriday
    {
      get => _startFriday;
      set => SetProperty(ref _startFriday, value, nameof(StartFriday));
    }

    private TimeSpan? _endMonday;

    public TimeSpan? EndMonday
    {
      get => _endMonday;
      set => SetProperty(ref _endMonday, value, nameof(EndMonday));
    }

    private TimeSpan? _endTuesday;

    public TimeSpan? EndTuesday
    {
      get => _endTuesday;
      set => SetProperty(ref _endTuesday, value, nameof(EndTuesday));
    }

    private TimeSpan? _endWednesday;

    public TimeSpan? EndWednesday
    {
      get => _endWednesday;
      set => SetProperty(ref _endWednesday, value, nameof(EndWednesday));
    }

    private TimeSpan? _endThursday;

    public TimeSpan? EndThursday
    {
      get => _endThursday;
      set => SetProperty(ref _endThursday, value, nameof(EndThursday));
    }

    private TimeSpan? _endFriday;

    public TimeSpan? EndFriday
    {
      get => _endFriday;
      set => SetProperty(ref _endFriday, value, nameof(EndFriday));
    }

    private TimeSpan? _breakMonday;

    public TimeSpan? BreakMonday
    {
      get => _breakMonday;
      set => SetProperty(ref _breakMonday, value, nameof(BreakMonday));
    }

    private TimeSpan? _breakTuesday;

    public TimeSpan? BreakTuesday
    {
      get => _breakTuesday;
      set => SetProperty(ref _breakTuesday, value, nameof(BreakTuesday));
    }

    private TimeSpan? _breakWednesday;

    public TimeSpan? BreakWednesday
    {
      get => _breakWednesday;
      set => SetProperty(ref _breakWednesday, value, nameof(BreakWednesday));
    }

    private TimeSpan? _breakThursday;

    public TimeSpan? BreakThursday
    {
      get => _breakThursday;
      set => SetProperty(ref _breakThursday, value, nameof(BreakThursday));
    }

    private TimeSpan? _breakFriday;

    public TimeSpan? BreakFriday
    {
      get => _breakFriday;
      set => SetProperty(ref _breakFriday, value, nameof(BreakFriday));
    }

    /// <summary>
    /// Saturday and Sunday use the same start, end and break triple as the weekdays and are
    /// compared and hashed just like them.
    /// </summary>
    private TimeSpan? _startSaturday;

    public TimeSpan? StartSaturday
    {
      get => _startSaturday;
      set => SetProperty(ref _startSaturday, value, nameof(StartSaturday));
    }

    private TimeSpan? _startSunday;

    public TimeSpan? StartSunday
    {
      get => _startSunday;
      set => SetProperty(ref _startSunday, value, nameof(StartSunday));
    }

    private TimeSpan? _endSaturday;

    public TimeSpan? EndSaturday
    {
      get => _endSaturday;
      set => SetProperty(ref _endSaturday, value, nameof(EndSaturday));
    }

    private TimeSpan? _endSunday;

    public TimeSpan? EndSunday
    {
      get => _endSunday;
      set => SetProperty(ref _endSunday, value, nameof(EndSunday));
    }

    private TimeSpan? _breakSaturday;

    public TimeSpan? BreakSaturday
    {
      get => _breakSaturday;
      set => SetProperty(ref _breakSaturday, value, nameof(BreakSaturday));
    }

    private TimeSpan? _breakSunday;

    public TimeSpan? BreakSunday
    {
      get => _breakSunday;
      set => SetProperty(ref _breakSunday, value, nameof(BreakSunday));
    }

    /// <summary>
    /// Returns true only when the base-class comparison holds and all thirty-two fields match. The
    /// &amp;&amp; chain stops at the first mismatch, so the base check runs first.
    /// </summary>
    public bool Equals(UserInfoItem other)
    {
      // A null argument is never equal, and this check also keeps the other._ field reads below
      // from dereferencing null.
      if (other == null)
      {
        return false;
      }

      // The static string.Equals is ordinal and case-sensitive, and two nulls are equal, so "Anna"
      // and "anna" differ. The TimeSpan? fields go through object.Equals: two nulls match, null
      // against a value does not, and two values match when their ticks are equal.
      return base.Equals(other)
             && _overtimeUnpaid.Equals(other._overtimeUnpaid) && _overtimePaid.Equals(other._overtimePaid)
             && string.Equals(_leaveBalance, other._leaveBalance)
             && string.Equals(_manager, other._manager)
             && string.Equals(_jobTitle, other._jobTitle)
             && string.Equals(_employeeType, other._employeeType)
             && string.Equals(_typeOfPayment, other._typeOfPayment)
             && string.Equals(_displayName, other._displayName)
             && string.Equals(_givenName, other._givenName)
             && _fullTimeRatio == other._fullTimeRatio
             && _showTripmeter == other._showTripmeter
             && Equals(_startMonday, other._startMonday)
             && Equals(_endMonday, other._endMonday)
             && Equals(_breakMonday, other._breakMonday)
             && Equals(_startTuesday, other._startTuesday)
             && Equals(_endTuesday, other._endTuesday)
             && Equals(_breakTuesday, other._breakTuesday)
             && Equals(_startWednesday, other._startWednesday)
             && Equals(_endWednesday, other._endWednesday)
             && Equals(_breakWednesday, other._breakWednesday)
             && Equals(_startThursday, other._startThursday)
             && Equals(_endThursday, other._endThursday)
             && Equals(_breakThursday, other._breakThursday)
             && Equals(_startFriday, other._startFriday)
             && Equals(_endFriday, other._endFriday)
             && Equals(_breakFriday, other._breakFriday)
             && Equals(_startSaturday, other._startSaturday)
             && Equals(_endSaturday, other._endSaturday)
             && Equals(_breakSaturday, other._breakSaturday)
             && Equals(_startSunday, other._startSunday)
             && Equals(_endSunday, other._endSunday)
             && Equals(_breakSunday, other._breakSunday);
    }

    /// <summary>
    /// Makes non-generic callers, such as object-keyed collections, use the same field comparison
    /// as the typed overload.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      // Because the class is sealed, the pattern accepts only UserInfoItem instances, and any
      // other type returns false.
      return obj is UserInfoItem u && Equals(u);
    }

    /// <summary>
    /// Built from the same fields as Equals, so equal items give equal hashes. Any setter call can
    /// change the result, so an item used as a dictionary key or set member should not be changed
    /// while it is stored.
    /// </summary>
    public override int GetHashCode()
    {
      // Repeated multiplication by 397 overflows int. The unchecked block lets it wrap around
      // instead of throwing an OverflowException under checked builds.
      unchecked
      {
        // Worked example: if the base hash were 1 and both overtime values 0.0 (whose hash is 0),
        // the first step gives 1*397 ^ 0 = 397 and the next gives 397*397 ^ 0 = 157609.
        var hashCode = base.GetHashCode();
        hashCode = (hashCode * 397) ^ _overtimeUnpaid.GetHashCode();
        hashCode = (hashCode * 397) ^ _overtimePaid.GetHashCode();
        // A null string adds 0 instead of calling GetHashCode on null, which would throw.
        hashCode = (hashCode * 397) ^ (_leaveBalance != null ? _leaveBalance.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_manager != null ? _manager.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_jobTitle != null ? _jobTitle.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_employeeType != null ? _employeeType.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_typeOfPayment != null ? _typeOfPayment.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_displayName != null ? _displayName.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_givenName != null ? _givenName.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ _fullTimeRatio.GetHashCode();
        hashCode = (hashCode * 397) ^ _showTripmeter.GetHashCode();
        // When a nullable has no value it adds 0. When it has one, Nullable's hash is the
        // TimeSpan's own hash, so TimeSpan.Zero also adds 0.
        hashCode = (hashCode * 397) ^ (_startMonday.HasValue ? _startMonday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_endMonday.HasValue ? _endMonday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_breakMonday.HasValue ? _breakMonday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_startTuesday.HasValue ? _startTuesday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_endTuesday.HasValue ? _endTuesday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_breakTuesday.HasValue ? _breakTuesday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_startWednesday.HasValue ? _startWednesday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_endWednesday.HasValue ? _endWednesday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_breakWednesday.HasValue ? _breakWednesday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_startThursday.HasValue ? _startThursday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_endThursday.HasValue ? _endThursday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_breakThursday.HasValue ? _breakThursday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_startFriday.HasValue ? _startFriday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_endFriday.HasValue ? _endFriday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_breakFriday.HasValue ? _breakFriday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_startSaturday.HasValue ? _startSaturday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_endSaturday.HasValue ? _endSaturday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_breakSaturday.HasValue ? _breakSaturday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_startSunday.HasValue ? _startSunday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_endSunday.HasValue ? _endSunday.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (_breakSunday.HasValue ? _breakSunday.GetHashCode() : 0);
        // The fields are mixed in the same order in which Equals lists them. Reordering the steps
        // changes the hash values but not the equality they must agree with.
        return hashCode;
      }
    }
  }
}
