// Stand-in for the CAD host's member forces: an analytical stick keeps the forces and moments at its
// start and end and the releases of its ends as a run gives them; the member-forces service hands its
// server the document and the selected elements. Forces are written only inside a transaction.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Category
    {
        public Category(ElementId id, string name) { Id = id; Name = name; }
        public ElementId Id { get; }
        public string Name { get; }
    }

    public partial class Document
    {
        Units units;

        public Units GetUnits() { return units ?? (units = new Units()); }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    using Autodesk.Revit.DB.ExternalService;

    public partial class MemberForces
    {
        /// <param name="start">True for the forces at the start of the member, false for its end.</param>
        public MemberForces(bool start, XYZ force, XYZ moment) { Start = start; Force = force; Moment = moment; }
        public bool Start { get; }
        public XYZ Force { get; }
        public XYZ Moment { get; }
    }

    public partial class AnalyticalModelStick : Element
    {
        readonly List<MemberForces> memberForces = new List<MemberForces>();
        // Per end (start, end): force releases x, y, z then moment releases x, y, z.
        readonly bool[][] releases = { new bool[6], new bool[6] };

        public Category Category { get; set; }

        public IList<MemberForces> GetMemberForces() { return memberForces.ToList(); }

        /// <summary>Replaces the forces at the same end (or adds them); the document must be in a transaction.</summary>
        public void SetMemberForces(MemberForces forces)
        {
            if (Document != null && !Document.IsModifiable)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is not in a transaction.");
            memberForces.RemoveAll(f => f.Start == forces.Start);
            memberForces.Add(forces);
        }

        /// <summary>The run's part: the releases of one end.</summary>
        public void SetReleases(bool start, bool fx, bool fy, bool fz, bool mx, bool my, bool mz)
        {
            releases[start ? 0 : 1] = new[] { fx, fy, fz, mx, my, mz };
        }

        public void GetReleases(bool start, out bool fx, out bool fy, out bool fz, out bool mx, out bool my, out bool mz)
        {
            bool[] r = releases[start ? 0 : 1];
            fx = r[0]; fy = r[1]; fz = r[2]; mx = r[3]; my = r[4]; mz = r[5];
        }
    }

    public partial class MemberForcesServiceData
    {
        readonly List<ElementId> elements;

        public MemberForcesServiceData(Document document, IEnumerable<ElementId> elements)
        {
            Document = document;
            this.elements = elements.ToList();
        }

        public Document Document { get; }
        public IList<ElementId> GetCurrentElements() { return elements.ToList(); }
    }

    public interface IMemberForcesServer : IExternalServer
    {
        bool MemberForcesUpdate(MemberForcesServiceData data);
    }
}

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static ExternalServiceId MemberForcesService { get; } = new ExternalServiceId(new Guid("37a8862f-3c5d-4cba-814e-af2026445784"));
        }
    }
}
