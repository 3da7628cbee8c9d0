/*
 * Integer facing codes: None is zero, and North, East, South and West run from 1 to 4.
 */
using UnityEngine;

namespace Assets
{
    // Directions your units can face
    public static class Direction
    {
        public static int None = 0;
        public static int North = 1;
        public static int East = 2;
        public static int South = 3;
        public static int West = 4;
    }

}
