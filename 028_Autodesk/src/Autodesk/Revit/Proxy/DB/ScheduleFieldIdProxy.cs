using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// Equality and hashing depend only on the integer id, so two instances with the same id are
  /// interchangeable.
  /// </summary>
  internal class ScheduleFieldIdProxy
  {
    private int m_Id;
    ///<summary>
    /// Create a ScheduleFieldId by providing id with integer
    ///</summary>
    public ScheduleFieldIdProxy(int id)
    {
      // Any int is accepted, including -1, which InvalidScheduleFieldId uses.
      m_Id = id;
    }

    ///<summary>
    /// Copy constructor
    ///</summary>
    internal ScheduleFieldIdProxy(ScheduleFieldIdProxy id)
    {
      // Copies only the value, so the new instance shares no state with the source.
      m_Id = id.m_Id;
    }
    /// <summary>
    /// Attains the integer value of the id.
    /// </summary>
    public int IntegerValue
    {
      get
      {
        return m_Id;
      }
    }

    /// <summary>
    /// Determines whether the specified object is equal to this ScheduleFieldId.
    /// </summary>
    /// <returns>True if the object is a ScheduleFieldId with the same value, False otherwise.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (null == obj)
        return false;

      ScheduleFieldIdProxy id = obj as ScheduleFieldIdProxy;
      // The operator == overload handles null, so this comparison does not recurse into Equals.
      if (id == null)
        return false;

      return (this.m_Id == id.m_Id);
    }

    /// <summary>
    /// Returns the hash code of the ScheduleFieldId.
    /// </summary>
    /// <returns>The hash code of the ScheduleFieldId.</returns>
    public override int GetHashCode()
    {
      // The id itself serves as the hash; for example, id 7 hashes to 7.
      return m_Id;
    }

    /// <summary>
    /// Returns the ScheduleFieldId as a string.
    /// </summary>
    /// <returns>The id as a string.</returns>
    public override string ToString()
    {
      int id = m_Id;
      
// Produces the plain decimal form; for example, -1 gives "-1".
return String.Format("{0}", id);
    }

    /// <summary>
    /// Tests if the first ScheduleFieldId is the same as the second one.
    /// </summary>
    /// <param name="first">The first ScheduleFieldId to compare.</param>
    /// <param name="second">The second ScheduleFieldId to compare.</param>
    /// <returns>True if the ScheduleFieldIds are the same, False otherwise.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    
public static bool operator ==(ScheduleFieldIdProxy first, ScheduleFieldIdProxy second)
    {
      // Casting to object checks for null references without re-entering this operator.
      if (null == (object)first)
        return (null == (object)second);
      if (null == (object)second)
        return false;

      return (first.m_Id == second.m_Id);
    }

    /// <summary>
    /// Tests if the first ScheduleFieldId is different from the second one.
    /// </summary>
    /// <param name="first">The first ScheduleFieldId to compare.</param>
    /// <param name="second">The second ScheduleFieldId to compare.</param>
    /// <returns>True if the ScheduleFieldIds are not the same, false otherwise.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(ScheduleFieldIdProxy first, ScheduleFieldIdProxy second)
    {
      // Defined as the negation of ==, so both operators handle null in the same way.
      return (!(first == second));
    }

    // An invalid ScheduleFieldIds.
    public static ScheduleFieldIdProxy InvalidScheduleFieldId{
      get
      {
        // A new instance is created on every access, but it compares equal to any other id of -1.
        return new ScheduleFieldIdProxy(-1);
      }
    }
  }
}
