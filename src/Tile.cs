/*
 * Represents one grid cell, holding its coordinates, its clue keys and the Human standing on it,
 * or null when the cell is free.
 */
using System.Collections.Generic;

namespace Assets
{
	public class Tile
	{
		public bool HasClue;
		public List<string> ClueKeys;
		public Human Occupied;

		public int X;
		public int Y;

		public Tile (int x, int y)
		{
			X = x;
			Y = y;
			ClueKeys = new List<string> ();
		}
	}
}
