// Stand-in for the CAD host's document, elements, ids and transactions: a document holds the
// elements a run adds and records the transactions committed on it.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class ElementId : IComparable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);
        public ElementId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public int CompareTo(ElementId other) { return IntegerValue.CompareTo(other.IntegerValue); }
        public override bool Equals(object obj) { return obj is ElementId other && other.IntegerValue == IntegerValue; }
        public override int GetHashCode() { return IntegerValue; }
        public override string ToString() { return IntegerValue.ToString(); }
        public static bool operator ==(ElementId a, ElementId b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static bool operator !=(ElementId a, ElementId b) { return !(a == b); }
    }

    public partial class Element
    {
        public ElementId Id { get; internal set; }
        public Document Document { get; internal set; }
        public virtual string Name { get; set; }
    }

    public partial class Document
    {
        readonly Dictionary<ElementId, Element> elements = new Dictionary<ElementId, Element>();
        int nextId = 1000;

        public string Title { get; set; } = "Project1";
        public string PathName { get; set; } = "";
        public bool IsFamilyDocument { get; set; }
        public bool IsReadOnly { get; set; }
        /// <summary>True while a transaction is open.</summary>
        public bool IsModifiable { get { return OpenTransaction != null; } }
        internal Transaction OpenTransaction { get; set; }
        /// <summary>The names of the transactions committed on this document, in order.</summary>
        public List<string> CommittedTransactions { get; } = new List<string>();

        /// <summary>The run's part: puts an element into the document and gives it an id.</summary>
        public T AddElement<T>(T element) where T : Element
        {
            element.Id = new ElementId(nextId++);
            element.Document = this;
            elements[element.Id] = element;
            return element;
        }

        public Element GetElement(ElementId id)
        {
            Element element;
            return id != null && elements.TryGetValue(id, out element) ? element : null;
        }

        public IEnumerable<Element> Elements { get { return elements.Values; } }
    }

    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error, Proceed }

    public partial class Transaction : IDisposable
    {
        readonly Document document;
        TransactionStatus status = TransactionStatus.Uninitialized;

        public Transaction(Document document) : this(document, "") { }
        public Transaction(Document document, string name) { this.document = document; Name = name; }
        public string Name { get; set; }

        /// <summary>
        /// Start only checks for another open transaction and a read-only document. It never checks
        /// the name, so a transaction built without one starts here, whereas the host refuses to
        /// start a transaction that has no name.
        /// </summary>
        public TransactionStatus Start()
        {
            if (document.OpenTransaction != null || document.IsReadOnly)
                throw new InvalidOperationException("The document can't start a transaction now.");
            document.OpenTransaction = this;
            return status = TransactionStatus.Started;
        }

        public TransactionStatus Start(string name) { Name = name; return Start(); }

        public TransactionStatus Commit()
        {
            if (status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            document.OpenTransaction = null;
            document.CommittedTransactions.Add(Name);
            return status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (document.OpenTransaction == this) document.OpenTransaction = null;
            return status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus() { return status; }
        public bool HasStarted() { return status == TransactionStatus.Started; }
        public bool HasEnded() { return status == TransactionStatus.Committed || status == TransactionStatus.RolledBack; }
        /// <summary>
        /// Always true here, even after Dispose, whereas the host reports false once the object is
        /// no longer valid.
        /// </summary>
        public bool IsValidObject { get { return true; } }

        public void Dispose()
        {
            if (status == TransactionStatus.Started) RollBack();
        }
    }
}
