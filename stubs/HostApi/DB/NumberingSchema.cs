// Stand-in for the CAD host's numbering schemas: a schema element of a document keeps, for each
// numbering sequence (partition) by name, the numbers in use, and changes them only inside an open
// transaction. The run puts numbers in with AddNumbers; the rest is the API the add-ins call.
using System;
using System.Collections.Generic;
using System.Linq;
using ArgumentException = Autodesk.Revit.Exceptions.ArgumentException;

namespace Autodesk.Revit.DB
{
    /// <summary>A closed range of integers, Low to High.</summary>
    public partial class IntegerRange
    {
        public IntegerRange(int low, int high) { Low = low; High = high; }
        public int Low { get; }
        public int High { get; }
    }

    public static class NumberingSchemaTypes
    {
        public static class StructuralNumberingSchemas
        {
            public static readonly string Rebar = "Rebar";
            public static readonly string ReinforcementFabric = "ReinforcementFabric";
        }
    }

    public partial class NumberingSchema : Element
    {
        public const int MaximumStartingNumber = 1000000;
        const string InvalidNameCharacters = "\\:{}[]|;<>?`~";

        readonly SortedDictionary<string, SortedSet<int>> sequences = new SortedDictionary<string, SortedSet<int>>(StringComparer.Ordinal);

        NumberingSchema(string schemaType) { SchemaType = schemaType; }

        public string SchemaType { get; }

        /// <summary>The document's schema of the given type; a project has one of each.</summary>
        public static NumberingSchema GetNumberingSchema(Document document, string schemaType)
        {
            NumberingSchema schema = document.Elements.OfType<NumberingSchema>().FirstOrDefault(s => s.SchemaType == schemaType);
            if (schema == null)
            {
                if (schemaType != NumberingSchemaTypes.StructuralNumberingSchemas.Rebar && schemaType != NumberingSchemaTypes.StructuralNumberingSchemas.ReinforcementFabric)
                    throw new ArgumentException("Not a numbering schema type: " + schemaType);
                schema = document.AddElement(new NumberingSchema(schemaType));
                schema.Name = schemaType == NumberingSchemaTypes.StructuralNumberingSchemas.Rebar ? "Rebar Number" : "Fabric Number";
            }
            return schema;
        }

        public static ICollection<ElementId> GetSchemasInDocument(Document document)
        {
            GetNumberingSchema(document, NumberingSchemaTypes.StructuralNumberingSchemas.Rebar);
            GetNumberingSchema(document, NumberingSchemaTypes.StructuralNumberingSchemas.ReinforcementFabric);
            return document.Elements.OfType<NumberingSchema>().Select(s => s.Id).ToList();
        }

        public static int GetMinimumNumberOfDigits(Document document) { return document.MinimumNumberOfDigits; }

        public static void SetMinimumNumberOfDigits(Document document, int number)
        {
            CheckModifiable(document);
            if (number < 1)
                throw new ArgumentException("The minimum number of digits must be at least 1.");
            document.MinimumNumberOfDigits = number;
        }

        public static bool IsValidPartitionName(string name, out string message)
        {
            message = null;
            if (name != null && name.IndexOfAny(InvalidNameCharacters.ToCharArray()) < 0)
                return true;
            message = "A partition name can't contain any of these characters: " + InvalidNameCharacters;
            return false;
        }

        /// <summary>The run's part: marks numbers as used in a sequence (made when new).</summary>
        public void AddNumbers(string partition, IEnumerable<int> numbers)
        {
            if (!sequences.ContainsKey(partition))
                sequences[partition] = new SortedSet<int>();
            sequences[partition].UnionWith(numbers);
        }

        public IList<string> GetNumberingSequences()
        {
            return sequences.Where(s => s.Value.Count > 0).Select(s => s.Key).ToList();
        }

        /// <summary>The used numbers of a sequence, as ranges of consecutive numbers in ascending order.</summary>
        public IList<IntegerRange> GetNumbers(string partition)
        {
            var ranges = new List<IntegerRange>();
            foreach (int n in Sequence(partition))
            {
                if (ranges.Count > 0 && ranges[ranges.Count - 1].High == n - 1)
                    ranges[ranges.Count - 1] = new IntegerRange(ranges[ranges.Count - 1].Low, n);
                else
                    ranges.Add(new IntegerRange(n, n));
            }
            return ranges;
        }

        /// <summary>Moves all numbers of a sequence so that the lowest becomes firstNumber.</summary>
        public void ShiftNumbers(string partition, int firstNumber)
        {
            SortedSet<int> numbers = Modify(partition);
            if (firstNumber < 1 || firstNumber > MaximumStartingNumber)
                throw new ArgumentException("The start number is out of range.");
            int offset = firstNumber - numbers.Min;
            sequences[partition] = new SortedSet<int>(numbers.Select(n => n + offset));
        }

        /// <summary>Renumbers a sequence to consecutive numbers from its lowest one, keeping the order.</summary>
        public void RemoveGaps(string partition)
        {
            SortedSet<int> numbers = Modify(partition);
            int low = numbers.Min;
            sequences[partition] = new SortedSet<int>(Enumerable.Range(low, numbers.Count));
        }

        /// <summary>Renames a sequence to a name no sequence has.</summary>
        public void MoveSequence(string fromPartition, string toPartition)
        {
            SortedSet<int> numbers = Modify(fromPartition);
            CheckNewName(toPartition);
            sequences.Remove(fromPartition);
            sequences[toPartition] = numbers;
        }

        /// <summary>Adds a sequence's numbers after the highest number of an existing sequence, and removes it.</summary>
        public void AppendSequence(string fromPartition, string toPartition)
        {
            SortedSet<int> numbers = Modify(fromPartition);
            SortedSet<int> target = Modify(toPartition);
            if (fromPartition == toPartition)
                throw new ArgumentException("A sequence can't be appended to itself.");
            int offset = target.Max + 1 - numbers.Min;
            target.UnionWith(numbers.Select(n => n + offset));
            sequences.Remove(fromPartition);
        }

        /// <summary>Makes one new sequence of several: the first one's numbers, then each next one appended.</summary>
        public void MergeSequences(IList<string> fromPartitions, string toPartition)
        {
            if (fromPartitions.Count < 2 || fromPartitions.Distinct().Count() != fromPartitions.Count)
                throw new ArgumentException("Merging needs two or more different sequences.");
            foreach (string from in fromPartitions)
                Modify(from);
            CheckNewName(toPartition);
            MoveSequence(fromPartitions[0], toPartition);
            foreach (string from in fromPartitions.Skip(1))
                AppendSequence(from, toPartition);
        }

        SortedSet<int> Sequence(string partition)
        {
            SortedSet<int> numbers;
            if (partition == null || !sequences.TryGetValue(partition, out numbers) || numbers.Count == 0)
                throw new ArgumentException("No numbering sequence named '" + partition + "'.");
            return numbers;
        }

        SortedSet<int> Modify(string partition)
        {
            CheckModifiable(Document);
            return Sequence(partition);
        }

        void CheckNewName(string partition)
        {
            string message;
            if (!IsValidPartitionName(partition, out message))
                throw new ArgumentException(message);
            if (GetNumberingSequences().Contains(partition))
                throw new ArgumentException("A numbering sequence named '" + partition + "' exists already.");
        }

        static void CheckModifiable(Document document)
        {
            if (!document.IsModifiable)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is not in a transaction.");
        }
    }

    public partial class Document
    {
        /// <summary>The document's minimum number of digits for reinforcement numbers.</summary>
        internal int MinimumNumberOfDigits { get; set; } = 1;
    }
}
