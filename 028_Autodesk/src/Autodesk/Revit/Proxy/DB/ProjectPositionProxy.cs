/*
 * Stores the four constructor values ew, ns, elevation and angle, and passes null to the base as
 * its native object.
 */
using System;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// representation of project position.
  /// </summary>
  internal class ProjectPositionProxy : APIObjectProxy
  {   
    private double m_ew;
    private double m_ns;
    private double m_elevation;
    private double m_angle;    

    internal unsafe ProjectPositionProxy(double ew, double ns, double elevation, double angle) : base(null)
    {     
      m_ew = ew;
      m_ns = ns;
      m_elevation = elevation;   
      // putInRange brings the angle into the range 0 to 2π before it is stored.
      m_angle = Module1.putInRange(angle, 0, 2.0 * Math.PI, null);
    }
  }
}
