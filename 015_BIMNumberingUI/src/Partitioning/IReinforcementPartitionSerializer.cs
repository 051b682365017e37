using System.Collections.Generic;

namespace BIM.Numbering.UI.Partitioning
{
    /// <summary>
    /// Interface that exposes general methods for serializing an IEnumerable of reinforcement partitions.
    /// </summary>
    public interface IReinforcementPartitionSerializer
    {
        /// <summary>
        /// Takes an Ienumerable of reinforcement partition elements and serializes
        /// them for storing onto numbering schemas.
        /// </summary>
        /// <param name="partitions">The partition elements.</param>
        void SerializePartitions(IEnumerable<ReinforcementPartition> partitions);

        /// <summary>
        /// Deserializes archived partition contents.
        /// </summary>
        /// <returns>An enumerable of reinforcement partition entries.</returns>
        IEnumerable<ReinforcementPartition> DeserializePartitions();
    }
}
