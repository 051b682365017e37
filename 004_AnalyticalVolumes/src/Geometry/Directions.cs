/*
 * The static constructor runs once and builds every combination of three Move values except the
 * one where all three are Move.S. It sorts them by how many components differ from Move.S: one
 * goes to Faces, two to Edges and three to Vertices, and All holds every kept combination.
 * FacesAndEdges is Faces followed by Edges. Direction stores its three components in a Move array,
 * turns them into an integer offset through ToInt3, and negates them with Invert.
 */
using System;
using System.Collections.Generic;

namespace AnalyticalVolumes.Geometry
{
    public static class Directions
    {
        public static readonly List<Direction> All = new List<Direction>();
        public static readonly List<Direction> Faces = new List<Direction>();
        public static readonly List<Direction> Edges = new List<Direction>();
        public static readonly List<Direction> Vertices = new List<Direction>();
        public static readonly List<Direction> FacesAndEdges = new List<Direction>();

        static Directions()
        {
            foreach (var f in Enum.GetValues(typeof(Move)))
            {
                foreach (var s in Enum.GetValues(typeof(Move)))
                {
                    foreach (var t in Enum.GetValues(typeof(Move)))
                    {
                        var isSF = !((Move) f == Move.S);
                        var isSS = !((Move) s == Move.S);
                        var isST = !((Move) t == Move.S);

                        var IsDifferent = (isSF ? 1 : 0) + (isSS ? 1 : 0) + (isST ? 1 : 0);
                        if (IsDifferent > 0)
                        {
                            // All and the class list each get their own Direction instance, so
                            // changing one through SetValue or Invert leaves the other as it was.
                            All.Add(new Direction((Move)f, (Move)s, (Move)t));
                            if(IsDifferent == 1)
                                Faces.Add(new Direction((Move)f, (Move)s, (Move)t));
                            else if(IsDifferent == 2)
                                Edges.Add(new Direction((Move)f, (Move)s, (Move)t));
                            else if(IsDifferent == 3)
                                Vertices.Add(new Direction((Move)f, (Move)s, (Move)t));
                        }
                           
                    }
                }
            }
            FacesAndEdges.AddRange(Faces);
            FacesAndEdges.AddRange(Edges);
        }
    }

    public class Direction
    {
        public Move X { get { return _dirs[0]; } private set { _dirs[0] = value; } }
        public Move Y { get { return _dirs[1]; } private set { _dirs[1] = value; } }
        public Move Z { get { return _dirs[2]; } private set { _dirs[2] = value; } }

        public void SetValue(int nDim, Move move)
        {
            _dirs[nDim] = move;
        }

        /// <summary>
        /// _dirs is public, so writes through it bypass the private setters; X, Y and Z read slots
        /// 0, 1 and 2.
        /// </summary>
        public Move[] _dirs = new Move[3];

        public override string ToString()
        {
            string str = string.Format("dir[{0},{1},{2}]", (int)X, (int)Y, (int)Z);            
            return str;
        }

        public void Init(Move x, Move y, Move z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Direction(Move x, Move y, Move z)
        {
            Init(x, y, z);
        }

        public Direction(Direction dir)
        {
            Init(dir.X, dir.Y, dir.Z);        
        }

        public Int3 ToInt3()
        {
            return new Int3((int)X, (int)Y, (int)Z);
        }

        /// <summary>
        /// Invert and SetValue change the object in place. Every caller shares the instances in the
        /// static lists, so copy with the Direction(Direction) constructor before changing one.
        /// </summary>
        public void Invert()
        {
            X = (Move)(-1 * (int)X);
            Y = (Move)(-1 * (int)Y);
            Z = (Move)(-1 * (int)Z);
        }
    }

}
