using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using System.Linq;

namespace BIM.Numbering.UI.Partitioning
{
  public class ReinforcementPartitionSerializer : IReinforcementPartitionSerializer
  {
    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="document"> document containing the numbering schemas</param>
    public ReinforcementPartitionSerializer(Document document)
    {
      this.m_document = document;
    }

    /// <summary>
    /// Wrapper used privately to track what has changed in the partition.
    /// </summary>
    private class PartitionSearializationRecord
    {
      public string OldName
      {
        get; 
        set;
      }

      public string NewName
      {
        get;
        set;
      }

      public NumberSequence Partition
      {
        get;
        set;
      }

      public bool IsClosingGaps
      {
        get;
        set;
      }
    }

    /// <summary>
    /// Serialize each type of sequence (rebar and fabric) with the numbering schema.
    /// </summary>
    /// <param name="schema">numbering schema that to store numbering information</param>
    /// <param name="partitionRecords">data being tracked about changed sequences.</param>
    private void SerializeSequences(NumberingSchema schema, IEnumerable<PartitionSearializationRecord> partitionRecords )
    {
      foreach (PartitionSearializationRecord psr in partitionRecords)
      {
        int newStartNumber = psr.Partition.GetNewStartNumberValue();

        // shift the numbers if the start number has changed
        if (newStartNumber != psr.Partition.LowestNumber)
        {
          schema.ShiftNumbers(psr.OldName, newStartNumber);
        }

        // close gaps if the user has specified to do so.
        if (psr.IsClosingGaps)
        {
          schema.RemoveGaps(psr.OldName);
        }
      }

      var schemaSequencesBeforeRename = new HashSet<string>( schema.GetNumberingSequences());

      // rename what the user has renamed
      var sequenceNameMap = partitionRecords
            .Where(x => x.OldName != x.NewName.Trim())
            .ToDictionary( x => x.OldName, x => x.NewName.Trim());

      var affectedNames = new HashSet<string>();

      foreach( var nameChange in sequenceNameMap)
      {
        if( !affectedNames.Contains(nameChange.Key))
        {
          if( !schemaSequencesBeforeRename.Contains(nameChange.Value))
          {
            if( sequenceNameMap.Values.Count( x => x == nameChange.Value) > 1)
            {
              // multiple sequences have the same new destination; merge them into it
              var sequencesToMerge = sequenceNameMap.Where( x => x.Value == nameChange.Value).Select(x => x.Key);

              schema.MergeSequences(sequencesToMerge.ToList(), nameChange.Value);
              foreach( var s in sequencesToMerge)
              {
                affectedNames.Add(s);
              }
            }
            else
            {
              // destination doesn't exist, so move the sequence to it
              schema.MoveSequence(nameChange.Key, nameChange.Value);
              affectedNames.Add(nameChange.Key);
            }
          }
          else if (!sequenceNameMap.ContainsKey(nameChange.Value)) 
          {
            // destination exists and is not being renamed itself, append to it.
            schema.AppendSequence(nameChange.Key, nameChange.Value);

            affectedNames.Add(nameChange.Key);
          }
        }
      }
    }

    /// <summary>
    /// Serialize the reinforcement partitions.
    /// </summary>
    /// <param name="partitions">reinforcement partitions</param>
    public void SerializePartitions( IEnumerable<ReinforcementPartition> partitions)
    {
      NumberingSchema rebarSchema = NumberingSchema.GetNumberingSchema(m_document, NumberingSchemaTypes.StructuralNumberingSchemas.Rebar);
      NumberingSchema fabricSchema = NumberingSchema.GetNumberingSchema(m_document, NumberingSchemaTypes.StructuralNumberingSchemas.ReinforcementFabric);

      SerializeSequences( rebarSchema,
                          partitions
                          .Where( x => x.Rebar.HasNumbers )
                          .Select( x => new PartitionSearializationRecord() { OldName = x.Name, NewName = x.NewName, Partition = x.Rebar, IsClosingGaps = x.IsClosingGaps } ) );

      SerializeSequences( fabricSchema,
                          partitions
                          .Where( x => x.Fabric.HasNumbers )
                          .Select(x => new PartitionSearializationRecord() { OldName = x.Name, NewName = x.NewName, Partition = x.Fabric, IsClosingGaps = x.IsClosingGaps }));
    }

    /// <summary>
    /// Take information from the schema and use it to populate a reinforcement partition sequence.
    /// </summary>
    private void DeserializeSequence( NumberSequence sequence, NumberingSchema schema, String partitionName )
    {
      sequence.SetNumbers(schema.GetNumbers(partitionName));
    }

    /// <summary>
    /// Deserialize reinforcement partitions.
    /// </summary>
    /// <returns>collection of reinforcement partitions</returns>
    public IEnumerable<ReinforcementPartition> DeserializePartitions()
    {
      var partitions = new List<ReinforcementPartition>();
      NumberingSchema rebarSchema = NumberingSchema.GetNumberingSchema(m_document, NumberingSchemaTypes.StructuralNumberingSchemas.Rebar);
      NumberingSchema fabricSchema = NumberingSchema.GetNumberingSchema(m_document, NumberingSchemaTypes.StructuralNumberingSchemas.ReinforcementFabric);
      var rebarSequenceNames = new HashSet<string>(rebarSchema.GetNumberingSequences());
      var fabricSequenceNames = new HashSet<string>(fabricSchema.GetNumberingSequences());

      foreach( var rebarSequenceName in rebarSequenceNames )
      {
        var rp = new ReinforcementPartition(rebarSequenceName);
        DeserializeSequence(rp.Rebar, rebarSchema, rebarSequenceName);
        if ( fabricSequenceNames.Contains(rebarSequenceName))
        {
          DeserializeSequence(rp.Fabric, fabricSchema, rebarSequenceName);
        }
        partitions.Add(rp);
      }

      foreach( var fabricSequenceName in fabricSequenceNames.Where( x => !rebarSequenceNames.Contains(x)))
      {
        var rp = new ReinforcementPartition(fabricSequenceName);
        DeserializeSequence(rp.Fabric, fabricSchema, fabricSequenceName);
        partitions.Add(rp);
      }

      return partitions;
    }

    Document m_document = null;
  }
}
