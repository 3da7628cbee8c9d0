/*
 * Moves a grid character and animates each step between cells. Setting X or Y records the old
 * cell, picks a facing, marks the character as lerping and restarts the step timer. ShowChange
 * then interpolates the sprite and passes the state to its Animator each frame. When a step
 * finishes, ShowChange asks the Level to move again if an arrow key is still held, so holding a
 * key chains steps without a pause.
 */
using UnityEngine;

namespace Assets
{
	public class Human
	{
		public GameObject new_sprite;
		public Texture2D myTexture;

		public int moveDirection = Direction.South;
		private int _x;
		private int _y;
		private int _oldX;
		private int _oldY;
		public bool lerping;
		public float RemainingMove;
		public bool catchMove;
		private float startTime;

		private Level myLevel;

		public Human (int x, int y, Level model)
		{
			this._x = x;
			this._y = y;
			_oldX = x;
			_oldY = y;
			RemainingMove = -1f;
			myLevel = model;
		}

		public Human (int x, int y) : this(x, y, null) {}

		public void ShowChange()
		{
			//Display movement every frame within the update loop
			if (catchMove)
			{
				// Shifts the start time back by the time the leftover progress took, so the next
				// lerp continues where the previous one overshot.
				startTime -= RemainingMove / 1.5f;
				new_sprite.transform.position = Vector3.Lerp (new Vector3 (_oldX, _oldY, 0f), new Vector3 (X, Y, 0f), RemainingMove);
				catchMove = false;
				RemainingMove = 0f;
			}
			else 
			{
				// Progress reaches 1 after 1/1.5 seconds, about 0.67 s. Vector3.Lerp clamps it, so
				// the sprite never draws past the target cell.
				float progress = (Time.time - startTime) * 1.5f;
				new_sprite.transform.position = Vector3.Lerp (new Vector3 (_oldX, _oldY, 0f), new Vector3 (X, Y, 0f), progress);

				if (progress >= 1f) 
				{
					lerping = false;
					// Keeps the overshoot beyond the finished step: a progress of 1.2 leaves 0.2.
					RemainingMove = progress - 1f;

					//CHECK FOR CONTINUOUS INPUT
					if(Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKey(KeyCode.RightArrow)){
						// A successful MovePerson sets lerping again through the X or Y setter, so
						// any later held arrow is skipped in this same frame.
						if(!lerping){
							myLevel.MovePerson (this, Direction.East);
						}
					}
					if(Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKey(KeyCode.LeftArrow)){
						if(!lerping){
							myLevel.MovePerson (this, Direction.West);
						}
					}
					if(Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKey(KeyCode.UpArrow)){
						if(!lerping){
							myLevel.MovePerson (this, Direction.North);
						}
					}
					if(Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKey(KeyCode.DownArrow)){
						if(!lerping){
							myLevel.MovePerson (this, Direction.South);
						}
					}
				}
			}

			Animator animator = new_sprite.GetComponent<Animator>();
			animator.SetBool ("Lerping", lerping);
			animator.SetInteger ("Direction", moveDirection);
		}

		public void Face(int direction)
		{
			moveDirection = direction;
			Animator animator = new_sprite.GetComponent<Animator>();
			animator.SetInteger ("Direction", moveDirection);
		}

		#region Properties

		public int X{
			get{ 
				return _x;
			}
			set{
				// Equal values are ignored, so no lerp restarts when the coordinate does not
				// change. Both old coordinates are saved so the lerp starts from the full previous
				// cell.
				if(_x != value)
				{
					_oldX = _x;
					_oldY = _y;
					_x = value;
					if(_oldX < _x)
						moveDirection = Direction.East;
					else
						moveDirection = Direction.West;
					lerping = true;
					startTime = Time.time;
					// Called at once so the sprite and Animator show the new move in the frame it
					// starts, at progress 0.
					ShowChange();
				}
			}
		}

		public int Y{
			get{ 
				return _y;
			} 
			set{
				if(_y != value)
				{
					_oldX = _x;
					_oldY = _y;
					_y = value; 
					if(_oldY < _y)
						moveDirection = Direction.North;
					else
						moveDirection = Direction.South;
					lerping = true;
					startTime = Time.time;
					ShowChange();
				}
			}
		}

		#endregion

		public virtual string InteractWith(Tile target)
		{
			return "Interacted with {" + target.X + "," + target.Y + "}";
		}

	}
}
