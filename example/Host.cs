using System;
using System.Reflection;
using Assets;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Does the engine's part: builds scene 0 (the menu) and scene 1 (the game) as Unity would,
    /// sends Awake, Start and Update, runs frames and switches scenes when LoadLevel asks.
    /// </summary>
    public class Host
    {
        public static readonly string[] MenuWords = { "OptionsOn", "ReturnOn", "LoadOn" };
        public const int FrameCap = 5000;

        public Menu menu;
        public MainGame game;

        public Host()
        {
            LoadScene(0);
        }

        public void LoadScene(int level)
        {
            GameObject.ClearScene();
            Application.requestedLevel = null;
            menu = null;
            game = null;
            if (level == 0)
            {
                menu = new GameObject("Menu").AddComponent<Menu>();
                menu.MainCanvas = new GameObject("MainCanvas").AddComponent<Canvas>();
                menu.InfoCanvas = new GameObject("InfoCanvas").AddComponent<Canvas>();
                Send(menu, "Awake");
            }
            else
            {
                new GameObject("Main Camera").transform.position = new Vector3(0f, 0f, -10f);
                GameObject main = new GameObject("MainGame");
                game = main.AddComponent<MainGame>();
                game.audio = main.AddComponent<AudioSource>();
                game.bumpaudio_main = main.AddComponent<AudioSource>();
                Send(game, "Start");
            }
        }

        // Unity calls these messages by name, whatever their access.
        private static void Send(MonoBehaviour behaviour, string message)
        {
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(behaviour, null);
        }

        /// <summary>
        /// One frame with these keys down; a level asked for is loaded once the frame ends.
        /// </summary>
        public void Frame(params KeyCode[] keys)
        {
            Input.SetKeys(keys);
            if (game != null)
            {
                Send(game, "Update");
            }
            Input.SetKeys();
            Time.time += 1f / 60f;
            if (Application.requestedLevel != null)
            {
                LoadScene(Application.requestedLevel.Value);
            }
        }

        /// <summary>
        /// In the menu a word clicks the button with that handler; in the game it is a key, down
        /// for one frame, after which frames run until Margaret stands still and any popover is
        /// fully typed. False for a word that the scene does not take.
        /// </summary>
        public bool Play(string word)
        {
            if (menu != null)
            {
                if (Array.IndexOf(MenuWords, word) < 0)
                {
                    return false;
                }
                Send(menu, word);
                Frame();
                return true;
            }
            if (Array.IndexOf(Enum.GetNames(typeof(KeyCode)), word) < 0)
            {
                return false;
            }
            Frame(Enum.Parse<KeyCode>(word));
            for (int i = 0; i < FrameCap && game != null && !Settled(); i++)
            {
                Frame();
            }
            return true;
        }

        private bool Settled()
        {
            Popover popover = game.myLevel.currentPopover;
            return !game.myLevel.margaret.lerping && (popover == null || popover.currentText == popover.targetText);
        }

        public string Words()
        {
            return string.Join(" ", menu != null ? MenuWords : Enum.GetNames(typeof(KeyCode)));
        }

        /// <summary>
        /// One line of what the screen shows.
        /// </summary>
        public string Status()
        {
            if (menu != null)
            {
                return "Menu | main canvas " + (menu.MainCanvas.enabled ? "on" : "off") + " | info canvas " + (menu.InfoCanvas.enabled ? "on" : "off");
            }
            Margaret margaret = game.myLevel.margaret;
            string[] facing = { "None", "North", "East", "South", "West" };
            Vector3 camera = GameObject.Find("Main Camera").transform.position;
            string status = "Margaret (" + margaret.X + ", " + margaret.Y + ") facing " + facing[margaret.moveDirection]
                + " | flowers " + margaret.flowerDecay + " | camera (" + camera.x + ", " + camera.y + ") | sound " + (AudioListener.pause ? "paused" : "on");
            Popover popover = game.myLevel.currentPopover;
            if (popover != null)
            {
                status += " | \"" + popover.currentText.TrimEnd().Replace("\r", "").Replace("\n", " / ") + "\"";
            }
            return status;
        }
    }
}
