using System;
using System.Linq;
using Assets;
using Example;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene, keys and time in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each job of the game, played through the example host's scenes.
    /// </summary>
    public class GameTests
    {
        /// <summary>
        /// Playing LoadOn in the menu asks for level 1, and the host loads it when that frame ends.
        /// The pause flag is reset because Host does not reset it and it is static, so an earlier
        /// mute test could leave it set.
        /// </summary>
        private static Host Game()
        {
            Host host = new Host();
            host.Play("LoadOn");
            AudioListener.pause = false;
            return host;
        }

        /// <summary>
        /// Walks from (5, 5) up to (5, 6) and turns to the stone at (6, 6), which becomes the winner
        /// or not as asked.
        /// </summary>
        private static Headstone FaceStone(Host host, bool winner)
        {
            Level level = host.game.myLevel;
            Headstone stone = (Headstone)level.Tiles[6][6];
            // Every WinnerStone is cleared first, and then ResetToWinner is called on one stone:
            // the stone at (6, 6) when winner is true, otherwise the last entry of headStones.
            foreach (Headstone other in level.headStones)
            {
                other.WinnerStone = false;
            }
            (winner ? stone : level.headStones.Last()).ResetToWinner();
            // Up takes Margaret from (5, 5) to the floor at (5, 6). Right then faces the headstone
            // at (6, 6): she turns without moving, because x 6 is in 6..16 and y 6 is even.
            host.Play("UpArrow");
            host.Play("RightArrow");
            return stone;
        }

        private static string Shown(Host host)
        {
            return Squeeze(host.game.myLevel.currentPopover.currentText);
        }

        private static string Squeeze(string text)
        {
            // Dropping all whitespace lets texts be compared whatever the word wrap or
            // Environment.NewLine did to them.
            return string.Concat(text.Where(c => !char.IsWhiteSpace(c)));
        }

        [Fact]
        public void MenuSwitchesCanvasesAndLoadsTheGame()
        {
            Host host = new Host();
            Assert.True(host.menu.MainCanvas.enabled);
            Assert.False(host.menu.InfoCanvas.enabled);
            host.Play("OptionsOn");
            Assert.False(host.menu.MainCanvas.enabled);
            Assert.True(host.menu.InfoCanvas.enabled);
            host.Play("ReturnOn");
            Assert.True(host.menu.MainCanvas.enabled);
            Assert.False(host.menu.InfoCanvas.enabled);
            // LoadOn is called directly, not through Play, so no frame ends and the requested
            // level is still pending when it is checked.
            host.menu.LoadOn();
            Assert.Equal(1, Application.requestedLevel);
        }

        [Fact]
        public void StartBuildsTheGraveyardWithOneWinner()
        {
            Host host = Game();
            Level level = host.game.myLevel;
            Assert.Equal(22, level.Tiles.Count);
            for (int x = 0; x < 22; x++)
            {
                Assert.Equal(23, level.Tiles[x].Count);
                for (int y = 0; y < 23; y++)
                {
                    // Worked cases: (4, 10) is a hedge because x < 5; (6, 6) is a headstone; (6,
                    // 7) is floor because y is odd; (17, 18) is floor because x 17 is outside
                    // 6..16.
                    Type expected = x < 5 || x > 17 || y < 5 || y > 18 ? typeof(Hedge)
                        : x >= 6 && x <= 16 && y % 2 == 0 ? typeof(Headstone) : typeof(Floor);
                    Assert.IsType(expected, level.Tiles[x][y]);
                }
            }
            Assert.Equal((5, 5), (level.margaret.X, level.margaret.Y));
            Assert.Same(level.margaret, level.Tiles[5][5].Occupied);
            Headstone winner = Assert.Single(level.headStones, stone => stone.WinnerStone);
            Assert.Equal("1930-1996\r\nBenjamin Johnson\r\nCaring Father and Loving Husband", winner.ReadOut);
            Vector3 camera = GameObject.Find("Main Camera").transform.position;
            // The host placed the camera at (0, 0, -10), so Start must have moved it to (8, 8).
            Assert.Equal((8f, 8f, -10f), (camera.x, camera.y, camera.z));
        }

        [Fact]
        public void ArrowsWalkOntoFloorAndBumpIntoStonesAndHedges()
        {
            Host host = Game();
            Level level = host.game.myLevel;
            Margaret margaret = level.margaret;
            host.Frame(KeyCode.UpArrow);
            Assert.Equal((5, 6), (margaret.X, margaret.Y));
            Assert.Null(level.Tiles[5][5].Occupied);
            Assert.Same(margaret, level.Tiles[5][6].Occupied);
            // Single frames let the sprite's slide be sampled: at frame 20 it is between 5 and 6,
            // and by frame 50 it has reached 6 exactly.
            for (int frame = 1; frame <= 50; frame++)
            {
                host.Frame();
                if (frame == 20)
                {
                    Assert.InRange(margaret.new_sprite.transform.position.y, 5.2f, 5.8f);
                }
            }
            Assert.Equal(6f, margaret.new_sprite.transform.position.y);

            Assert.False(host.game.bumpaudio_main.isPlaying);
            // Facing the stone at (6, 6) leaves the position unchanged, sets East and plays the
            // bump sound.
            host.Play("RightArrow");
            Assert.Equal((5, 6, Direction.East), (margaret.X, margaret.Y, margaret.moveDirection));
            Assert.True(host.game.bumpaudio_main.isPlaying);
            host.Play("LeftArrow");
            Assert.Equal((5, 6, Direction.West), (margaret.X, margaret.Y, margaret.moveDirection));
        }

        [Fact]
        public void SpaceReadsTheStoneAheadTypedAndWrapped()
        {
            Host host = Game();
            Level level = host.game.myLevel;
            host.Play("Space");
            Assert.Null(level.currentPopover);

            Headstone stone = FaceStone(host, false);
            stone.HasClue = false;
            stone.ReadOut = "1901-1950\r\nMARY SMITH\r\nThe song is ended, but the melody lingers on";
            host.Frame(KeyCode.Space);
            Popover popover = level.currentPopover;
            string nl = Environment.NewLine;
            // Only the long third line is wrapped, with Environment.NewLine, while the given \r\n
            // separators stay as they are and a trailing space is kept.
            Assert.Equal("1901-1950\r\nMARY SMITH\r\nThe song is" + nl + "ended, but the" + nl + "melody lingers on ", popover.targetText);
            Assert.Equal("", popover.currentText);
            // The typed text shows "1" after two frames and "19" after four, one character every
            // two frames.
            host.Frame();
            host.Frame();
            Assert.Equal("1", popover.currentText);
            host.Frame();
            host.Frame();
            Assert.Equal("19", popover.currentText);

            // Space while the text is still typing completes it at once. Up then leaves Margaret
            // at (5, 6) while the popover is open, and a later Space closes it.
            host.Frame(KeyCode.Space);
            Assert.Equal(popover.targetText, popover.currentText);
            host.Play("UpArrow");
            Assert.Equal((5, 6), (level.margaret.X, level.margaret.Y));
            host.Play("Space");
            Assert.Null(level.currentPopover);
        }

        [Fact]
        public void ClosingAReadoutShowsItsUnseenClueOnce()
        {
            Host host = Game();
            Level level = host.game.myLevel;
            Headstone stone = FaceStone(host, false);
            stone.HasClue = true;
            stone.ClueKeys.Clear();
            stone.ClueKeys.Add("Scouts");
            // The first Space opens the readout and the second closes it, which puts up the
            // stone's clue and sets its flag. The third Space closes the clue.
            host.Play("Space");
            host.Play("Space");
            Assert.Equal(Squeeze(level.margaret.ClueTable["Scouts"]), Shown(host));
            Assert.True(level.margaret.ClueFlags["Scouts"]);
            host.Play("Space");
            Assert.Null(level.currentPopover);

            // Once the flag is set, reading the stone again and closing it shows no clue.
            host.Play("Space");
            host.Play("Space");
            Assert.Null(level.currentPopover);
        }

        [Fact]
        public void EveryFifthReadWiltsTheFlowersUntilTheGameIsLost()
        {
            Host host = Game();
            Margaret margaret = host.game.myLevel.margaret;
            FaceStone(host, false).HasClue = false;
            // Worked values: 4 reads leave flowerDecay at 0, the fifth raises it to 1, and read 34
            // leaves it at 6. Each read is two Spaces, open and close.
            for (int read = 1; read <= 34; read++)
            {
                host.Play("Space");
                host.Play("Space");
                if (read == 4 || read == 5 || read == 34)
                {
                    Assert.Equal(read == 4 ? 0 : read == 5 ? 1 : 6, margaret.flowerDecay);
                }
            }
            Assert.Null(host.game.myLevel.currentPopover);
            // Read 35 raises the decay to 7, and the loss message is shown instead of the stone;
            // closing it returns to the menu.
            host.Play("Space");
            Assert.Equal(7, margaret.flowerDecay);
            Assert.Contains(Squeeze("I'm sorry I couldn't make it to your grave today"), Shown(host));
            host.Play("Space");
            Assert.NotNull(host.menu);
        }

        [Fact]
        public void ReadingBenjaminsStoneWins()
        {
            Host host = Game();
            FaceStone(host, true);
            host.Play("Space");
            Assert.Equal(Squeeze("Benjamin!  I found You!  Happy Birthday, my love."), Shown(host));
            host.Play("Space");
            Assert.NotNull(host.menu);
        }

        [Fact]
        public void EscapeGivesUpEvenWhileReading()
        {
            Host host = Game();
            FaceStone(host, false);
            host.Play("Space");
            // Escape with a readout open replaces it with the give-up message, and a second Escape
            // returns to the menu.
            host.Play("Escape");
            Assert.Contains(Squeeze("I couldn't make it to your grave today"), Shown(host));
            host.Play("Escape");
            Assert.NotNull(host.menu);
        }

        [Fact]
        public void MMutesAndUnmutes()
        {
            Host host = Game();
            host.Play("M");
            Assert.True(AudioListener.pause);
            host.Play("M");
            Assert.False(AudioListener.pause);
        }

        [Fact]
        public void CameraFollowsPastThreeUnitsAndTheFlowersKeepTheirPlace()
        {
            Host host = Game();
            Margaret margaret = host.game.myLevel.margaret;
            Transform camera = GameObject.Find("Main Camera").transform;
            // Six steps right take Margaret from x 5 to x 11 while the camera stays at 8. The
            // seventh step reaches 12 and moves the camera to 9, so it follows once she is more
            // than three units away.
            for (int step = 0; step < 6; step++)
            {
                host.Play("RightArrow");
            }
            Assert.Equal(8f, camera.position.x);
            host.Play("RightArrow");
            Assert.Equal(12, margaret.X);
            Assert.Equal(9f, camera.position.x, 3);
            Assert.Equal(8f, camera.position.y);
            // The flowers stay at (4, 3.5) while the camera moves.
            Vector3 flowers = margaret.myFlowers.new_sprite.transform.position;
            Assert.Equal(4f, flowers.x, 3);
            Assert.Equal(3.5f, flowers.y, 3);
        }
    }
}
