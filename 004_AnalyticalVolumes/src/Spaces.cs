using System;
using System.Collections.Generic;

namespace AnalyticalVolumes
{
    // This is rather close to being a List<Space>, except that neither its indexing operator,
    // an .Add operation, nor iteration, are guaranteed to yield the same behavior as List<Space>.
    // Client code should not rely on being able to iterate over all of the
    // Spaces identified in a model, so some components of its functionality do not map
    // directly to the equivalent functionality in List<Space>.

    public class Spaces : System.Collections.Generic.IEnumerable<Space>
    {
        public readonly static int InvalidSpaceId = -1;

        // CTOR
        public Spaces(int numSpacesToReserve = 0)
        {
            if (numSpacesToReserve < 0)
            {
                DebugMessage.Warn("Invalid input for Spaces constructor - numSpacesToReserve is negative.", "Sam Carter", "4/17/2014");
                numSpacesToReserve = 0;
            }
            spaceList = new System.Collections.Generic.List<Space>(numSpacesToReserve);
        }

        System.Collections.Generic.List<Space> spaceList;

        //-------------------------------------------------------------------------------
        // Access to list contents. 


        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return spaceList.GetEnumerator();
        }

        public System.Collections.Generic.IEnumerator<Space> GetEnumerator()
        {
            return spaceList.GetEnumerator();
        }

        public Space NewSpace()
        {
            int oldSpaceCount = spaceList.Count;
            Space p = new Space(oldSpaceCount);
            spaceList.Add(p);
            return p;
        }

        public Space this[int spaceId]
        {
            get
            {
                if (!this.IsSpaceIdValid(spaceId))
                {
                    DebugMessage.Warn("Invalid space id.", "Sam Carter", "4/17/2014");
                    return null;
                }
                return spaceList[spaceId];
            }
        }

        public int NumSpaces
        {
            get { return spaceList.Count; }
        }

        public bool IsSpaceIdValid(int spaceId)
        {
            return ((0 <= spaceId) && (spaceId < spaceList.Count));
        }
    }//end of the Spaces class
}
