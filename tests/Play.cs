using System.IO;
using System.Linq;
using BalletDancer;
using Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One world a process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Plays the book as the example does: a fresh start, then the player's commands.</summary>
    static class Play
    {
        public static void Start(params string[] commands)
        {
            Book.Open();
            Do(commands);
        }

        /// <summary>Each command must be understood: nothing is said back.</summary>
        public static void Do(params string[] commands)
        {
            var said = new StringWriter();
            foreach (string command in commands) Book.Do(command, said);
            Assert.Equal(string.Empty, said.ToString());
        }

        public static T Get<T>(string name) { return Book.Find(name).GetComponent<T>(); }

        public static string Text(string name) { return Get<Text>(name).text; }

        public static DisplayCanvas Board { get { return GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>(); } }

        public static string[] Scenes() { return Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name).ToArray(); }

        public static int Count(string tag) { return Engine.Objects.Count(o => o.tag == tag); }
    }
}
