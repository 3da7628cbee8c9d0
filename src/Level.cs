/*
 * Builds the graveyard grid and moves characters on it. The constructor fills a column-major 22 by
 * 23 grid with hedges, headstones and floor, places Margaret and marks one random headstone as the
 * winner. MovePerson keeps each tile's Occupied in step with a character's X and Y. Interact
 * passes the tile Margaret faces to her InteractWith and shows any text it returns as a Popover.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets {
	public class Level {
		
		public int LevelWidth = 22;
		public int LevelHeight = 23;

		public AudioSource bumpaudio;
		public Popover currentPopover;
		
		/// <summary>
		/// Indexed as Tiles[x][y], so the outer list holds columns.
		/// </summary>
		public List<List<Tile>> Tiles;

		public Margaret margaret;
		public List<Headstone> headStones;

		public Level () 
		{
			headStones = new List<Headstone>();
			margaret = new Margaret(5,5, this);
			Tiles = new List<List<Tile>> ();
			for (int x = 0; x < LevelWidth; x++) 
			{
				Tiles.Add (new List<Tile> ());
				for (int y = 0; y < LevelHeight; y++) 
				{
					// Cells with x below 5 or above 17, or y below 5 or above 18, form the hedge
					// border.
					if (y < 5 || y > LevelHeight-5 ||
					    x <5 || x > LevelWidth - 5)
					{
						
						Tiles [x].Add (new Hedge (x, y));
					}
					else if(x > 5 && x < LevelWidth-5 && y % 2 != 1)
					{
						// Inside the border, columns 6 to 16 on even rows get headstones: 11
						// columns by rows 6, 8 and so on to 18 make 77 stones. Odd rows and
						// columns 5 and 17 stay floor, including Margaret's start at (5,5).
						Headstone headstone = new Headstone(x, y, margaret);
						Tiles[x].Add(headstone);
						headStones.Add(headstone);
					}
					else
					{
						Tiles[x].Add(new Floor(x,y));
					}
				}
			}

			Tiles [margaret.X] [margaret.Y].Occupied = margaret;
			// The integer Random.Range excludes its upper bound, so any index from 0 to Count-1
			// can be picked as the winner.
			int ThatLuckyStone = UnityEngine.Random.Range(0, headStones.Count);
			headStones[ThatLuckyStone].ResetToWinner();
		}

		public void MovePerson(Human target, int direction){
			
			//North
			if(direction == Direction.North){
				if(target.Y+1 < LevelHeight){
					// Only the destination's Occupied decides whether the step is allowed.
					if(Tiles[target.X][target.Y+1].Occupied == null) {
						// The old tile is cleared before the setter runs, and the new tile is
						// marked after it, using the coordinate the setter has just changed. The
						// setter also starts the sprite's lerp.
						Tiles[target.X][target.Y].Occupied = null;
						target.Y = target.Y+1;
						Tiles[target.X][target.Y].Occupied = target;
					}
					else{
						// A blocked step only plays the bump sound, unless it is already playing,
						// and turns the character toward the way it tried to go.
						if(!bumpaudio.isPlaying){
							bumpaudio.Play ();
						}
						target.Face(direction);
					}
				}
				else 
				{
					if(!bumpaudio.isPlaying)
					{
						bumpaudio.Play ();
					}
					target.Face(direction);
				}
			}
			//East
			if(direction == Direction.East)
			{
				if(target.X+1 < LevelWidth)
				{
					if(Tiles[target.X+1][target.Y].Occupied == null)
					{
						Tiles[target.X][target.Y].Occupied = null;
						target.X = target.X+1;
						Tiles[target.X][target.Y].Occupied = target;
					}
					else{
						if(!bumpaudio.isPlaying){
							bumpaudio.Play ();
						}
						target.Face(direction);
					}
				}
				else
				{
					if(!bumpaudio.isPlaying)
					{
						bumpaudio.Play ();
					}
					target.Face(direction);
				}
				
			}
			//South
			if(direction == Direction.South)
			{
				if(target.Y > 0)
				{
					if(Tiles[target.X][target.Y-1].Occupied == null)
					{
						Tiles[target.X][target.Y].Occupied = null;
						target.Y = target.Y-1;
						Tiles[target.X][target.Y].Occupied = target;
					}
					else{
						if(!bumpaudio.isPlaying){
							bumpaudio.Play ();
						}
						target.Face(direction);
					}
				}
				else
				{
					if(!bumpaudio.isPlaying)
					{
						bumpaudio.Play ();
					}
					target.Face(direction);
				}
				
			}
			//West
			if(direction == Direction.West)
			{
				if(target.X > 0)
				{
					if(Tiles[target.X-1][target.Y].Occupied == null)
					{
						Tiles[target.X][target.Y].Occupied = null;
						target.X = target.X-1;
						Tiles[target.X][target.Y].Occupied = target;
					}
					else{
						if(!bumpaudio.isPlaying){
							bumpaudio.Play ();
						}	
						target.Face(direction);
					}
				}
				else
				{
					if(!bumpaudio.isPlaying)
					{
						bumpaudio.Play ();
					}
					target.Face(direction);
				}
			}
		}


		public void Interact(){
			//If looking north
			if(margaret.moveDirection == Direction.North){
				// The bounds checks mirror MovePerson, so a tile past the edge is never inspected.
				if(margaret.Y < LevelHeight-1){
					ShowPopOver(margaret.InteractWith (Tiles[margaret.X][margaret.Y+1]));
				}
			}
			//South
			else if(margaret.moveDirection == Direction.South){
				if(margaret.Y > 0){
					ShowPopOver(margaret.InteractWith (Tiles[margaret.X][margaret.Y-1]));
				}
			}
			//East
			else if(margaret.moveDirection == Direction.East){
				if(margaret.X < LevelWidth-1){
					ShowPopOver(margaret.InteractWith (Tiles[margaret.X+1][margaret.Y]));
				}
			}
			//West
			else if(margaret.moveDirection == Direction.West){
				if(margaret.X > 0){
					ShowPopOver(margaret.InteractWith(Tiles[margaret.X-1][margaret.Y]));
				}
			}
		}

		public  void ShowPopOver(string text){
			// Margaret returns an empty string for tiles that are not headstones, so facing floor
			// or hedge shows nothing.
			if(string.IsNullOrEmpty(text))
				return;

			Debug.Log (text);
			// The previous popover is overwritten, not destroyed; MainGame dismisses it before
			// calling here.
			currentPopover = new Popover(text);
		}
	}
}
