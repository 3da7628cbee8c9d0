/*
 * Represents the player character, built on Human. It creates its own sprite and Animator, keeps a
 * table of clue messages with read flags, and counts searches. Each headstone interaction counts a
 * search, raises flower decay every five searches, may set the win flag and queues the stone's
 * first unread clue. MainGame shows that clue after the stone's text is dismissed, and ShowClue
 * marks it read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets
{
	public class Margaret : Human
	{
		/// <summary>
		/// ClueTable, ClueFlags and ClueKeys are filled together by AddClue and share the same
		/// keys; ClueKeys keeps insertion order.
		/// </summary>
		public Dictionary<string, string> ClueTable;
		public Dictionary<string, bool> ClueFlags;
		public List<string> ClueKeys;
		/// <summary>
		/// Holds the key of a clue waiting to be shown, or null; ShowClue clears it.
		/// </summary>
		public string QueuedClue;

        public bool FoundBenny;

        public Flowers myFlowers;

        private int _flowerDecay;
        public int flowerDecay
        {
            get
            {
                return _flowerDecay;
            }
            // Every assignment is passed to the Flowers display, even when the value is unchanged,
            // so myFlowers must exist before the first set.
            set
            {
                _flowerDecay = value;
                myFlowers.UpdateState(value);
            }
        }

        public int TotalSearches;
		
		public Margaret (int x, int y, Level model) : base(x, y, model)
		{
			myTexture = Resources.Load<Texture2D>("Images/Margaret64");
			// At 64 pixels per unit, the 64 by 64 texture spans one world unit, which is one grid
			// cell. The zero pivot anchors the sprite's lower-left corner at the cell coordinate.
			Sprite margaretSprite = Sprite.Create(myTexture, new Rect(0,0, 64f, 64f), new Vector2(), 64f);
			new_sprite = new GameObject();
			new_sprite.AddComponent<SpriteRenderer>();
			SpriteRenderer render = new_sprite.GetComponent<SpriteRenderer>();
			render.sortingLayerName = "Characters";
			render.sprite = margaretSprite;
			new_sprite.transform.position = new Vector3(x, y, 0);

			Animator animator = new_sprite.AddComponent<Animator>();
			animator.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Images/margaret_0");
			ClueTable = new Dictionary<string, string>();
			ClueFlags = new Dictionary<string, bool>();
			ClueKeys = new  List<string>();

            // Reading flowerDecay uses only the backing field, which is 0 here, so this works
            // before myFlowers exists; calling the setter at this point would not.
            myFlowers = new Flowers(flowerDecay);

			PopulateClues();
		}

		private void PopulateClues()
		{
			AddClue("MeetDate", "1954 was a good year.  We met for the first time.");
			AddClue("Sgt", "I think Benjamin was a Seargant while he served.  Such a proud man.");
			AddClue("Father", "Benjamin and I had a son, little Benjamin Junior.");
			AddClue("Division", "I wish I could remember Benjamin's unit.  It woudl help me narrow this down.");
			AddClue("Attitude", "Benjamin always had a bit of a temper.  He got into scraps at bars.");
			AddClue("Baby", "Not long after we married, God blessed us with a baby boy.");
			AddClue("Cried", "Benjamin stayed home from work on our baby's first day of school.  He cried that day.");
			AddClue("Scouts", "Benjamin joined the scouts with our son.  They loved to go camping.");
			AddClue("sonDeath", "Benjamin was never the same after our son passed.");
			AddClue("blame", "I think Benjamin blamed himself for what happened to our boy.");
			AddClue("together", "We stayed together without our son, but it was hard.");
			AddClue("love", "Even through all the tough times, we never stopped loving each other.");
			AddClue("Cancer", "Once Benjamin was diagnosed, it brought us together again.");
			AddClue("repro", "With the end growing nearer, Benjamin and I cherished our final months.");
			AddClue("decline", "Once Benjamin got really bad, I had to take care of him.");
			AddClue("death", "Benjamin's passing was almost a blessing.  He didn't want to be seen like that.");
			AddClue("Concern", "I wonder if I'll ever find his grave.  Its so hard to remember...");
			AddClue("memory", "My memory may not be what it once was, but I'm sure Benjamin is around here somewhere...");
			AddClue("legs","I just wish I could walk a little faster... The flowers are wilting.");
			AddClue("ritual", "I'm coming, Benjamin.  Just like every year.");
			AddClue("frustration", "Why don't I remember his grave?  Its the one part of him left on earth...");
			AddClue("fear", "What if I can never find his grave?");
			AddClue("confusion", "This has to be the right graveyard, right?  I get so confused sometimes...");
			AddClue("future", "What if I get sick like Benjamin?  I don't have anyone to help me...");
			AddClue("Hurry", "I'm not sure how much longer I can keep wandering.   I need to find his grave soon.");
			AddClue("dancing", "When Benjamin really let loose, it was a thing of beauty.  He loved to dance.");
			AddClue("shopping", "Benjamin was always difficult to shop for.  But I suppose most men are.");
			AddClue("cooking", "Benjamin's mother taught me to cook his favorite - chicken pot pie, just like she did.");
			AddClue("work", "Even after a full day of work, Benjamin always found time for our son.");
			AddClue("home", "Benjamin, got put in a home this year...  I miss OUR home.");
			AddClue("harder", "Everything had gotten harder lately, its so hard being alone.");
			AddClue("alone", "Why did you two have to leave me?  I've got no one left...");
			AddClue("scholarly", "Our son was so smart.  He was top 10% of his class.");
			AddClue("troublemaker","Even if our son was smart, he still got into trouble, just like his father.");
			
			
		}

		/// <summary>
		/// Dictionary.Add throws on a repeated key, so every clue key must be unique.
		/// </summary>
		private void AddClue(string key, string message)
		{
			ClueTable.Add (key, message);
			ClueFlags.Add (key, false);
			ClueKeys.Add (key);
		}

		void Update()
		{
			new_sprite.transform.position += new Vector3(.5f, 0f, 0f);
		}

		public override string InteractWith(Tile target)
		{
			if(target is Headstone)
			{	
				//Wait!  Where's Benjamin???
				if((target as Headstone).WinnerStone)
				{
					// The win flag is only set here; MainGame acts on it in its next Update.
					FoundBenny = true;
				}
                // Every headstone interaction counts, including repeat visits to the same stone.
                // For example, 12 searches give flowerDecay 12 / 5 = 2 by integer division.
                TotalSearches += 1;
				flowerDecay = TotalSearches / 5;
				if(target.HasClue)
				{
					for(int i = 0; i < target.ClueKeys.Count; i ++)
					{
						// Each of the stone's keys must exist in ClueFlags, or the indexer throws.
						// The loop stops at the first unread key and replaces any clue already
						// queued. A clue stays unread until ShowClue runs, so another stone can
						// queue the same key again before it is shown.
						if(ClueFlags[target.ClueKeys[i]] == false)
						{
							Debug.Log ("Queued a clue!");
							QueuedClue = target.ClueKeys[i];
							break;
						}
					}
				}
				return (target as Headstone).ReadOut;
			}
			// Tiles that are not headstones return an empty string, which ShowPopOver ignores, and
			// count no search.
			return String.Empty;
		}

		public string ShowClue(string key)
		{
			// Clearing the queue and setting the flag stop later searches from queuing this clue
			// again.
			QueuedClue = null;
			ClueFlags[key] = true;
			return ClueTable[key];
		}
	}
}
