/*
 * The start: does the engine's part for the game. It registers the scenes and the prefabs, loads
 * scene 0 and then drives frames from the commands read on stdin, one a line (see Commands).
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Simulation;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Start();
            string line;
            while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
            {
                if (!Commands.Run(line))
                {
                    break;
                }
            }
            return 0;
        }

        /// <summary>Registers everything the player would hold and loads the first scene.</summary>
        public static void Start()
        {
            Engine.Reset();
            GameScenes.Register();
            SceneManager.LoadScene(0);
            Engine.Frame();
        }
    }
}
