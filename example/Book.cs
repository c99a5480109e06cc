using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using BalletDancer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;

namespace Example
{
    /// <summary>
    /// The host's part: what each scene holds (the objects that its scripts look up or are wired
    /// to, with their tags and public fields as the editor would set them, and plain placeholders
    /// for art), the player's commands and what is on screen.
    /// </summary>
    public static class Book
    {
        /// <summary>The opening screen, which the code never loads by name.</summary>
        public const string Opening = "Opening";

        /// <summary>
        /// The order matters: DataSet places the model of target i at x = 100 * i, and the tests
        /// match index i to a page, so Cape-ImageTarget at 0 loads Cape.
        /// </summary>
        public static readonly string[] Targets =
        {
            "Cape-ImageTarget", "Nightmare-ImageTarget", "Room-ImageTarget", "Kitchen-ImageTarget",
            "Embroidery-ImageTarget", "Apresentation-ImageTarget", "Final-ImageTarget",
        };

        /// <summary>
        /// White with zero alpha, so a picture made with it is invisible until a script sets its
        /// colour.
        /// </summary>
        static readonly Color Hidden = new Color(1, 1, 1, 0);

        /// <summary>Starts the book on the opening screen, from an empty world.</summary>
        public static void Open()
        {
            Engine.Reset();
            // Keys are scene names, so Kitchen-ImageTarget's page is built under "Cozinha",
            // Nightmare-ImageTarget's under "Pesadelo" and Room-ImageTarget's under "Quarto".
            Engine.SceneBuilders[Opening] = BuildOpening;
            Engine.SceneBuilders["MainScene"] = BuildMainScene;
            Engine.SceneBuilders["Cape"] = BuildCape;
            Engine.SceneBuilders["Embroidery"] = BuildEmbroidery;
            Engine.SceneBuilders["Apresentation"] = BuildApresentation;
            Engine.SceneBuilders["Cozinha"] = BuildCozinha;
            Engine.SceneBuilders["Pesadelo"] = BuildPesadelo;
            Engine.SceneBuilders["Quarto"] = BuildQuarto;
            // Final gets a builder too, but it makes no objects, so the scene loads empty.
            Engine.SceneBuilders["Final"] = () => { };
            // Every builder is registered before this first load asks for any scene.
            SceneManager.LoadSceneAsync(Opening);
            Engine.Frame();
        }

        /// <summary>
        /// Carries out one command and lets the game run a frame (wait runs its own); an unknown
        /// command or name is said and skipped.
        /// </summary>
        public static void Do(string line, TextWriter say)
        {
            // Repeated spaces give no empty words, so a blank line does nothing and runs no frame.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            // Only the second word is an argument; later words are ignored, except by tap.
            string arg = words.Length > 1 ? words[1] : null;
            bool done;
            switch (words[0])
            {
                case "start": done = Press("Iniciar"); break;
                case "found": done = Track(arg, TrackableBehaviour.Status.TRACKED); break;
                case "lost": done = Track(arg, TrackableBehaviour.Status.NO_POSE); break;
                case "tap": done = Tap(words); break;
                case "press": done = Press(arg); break;
                case "camera": done = MoveCamera(Number(arg)); break;
                case "wait":
                    // A missing or unreadable number falls through to "unknown name or number" and
                    // runs no frame.
                    if (Number(arg) is float seconds) { Engine.Run(seconds); return; }
                    done = false;
                    break;
                default: say.WriteLine("unknown command: " + line.Trim()); return;
            }
            // A frame runs only after a command that found its target, so a failed command leaves
            // the game as it was.
            if (done) Engine.Frame();
            else say.WriteLine("unknown name or number: " + line.Trim());
        }

        /// <summary>The live object of that name, the newest where several have it.</summary>
        public static GameObject Find(string name) { return Engine.Objects.LastOrDefault(o => o.name == name); }

        /// <summary>
        /// A name whose object has no Button counts as unknown, just like a name that is not found.
        /// </summary>
        static bool Press(string name)
        {
            Button button = Find(name)?.GetComponent<Button>();
            button?.onClick();
            return button != null;
        }

        static bool Track(string name, TrackableBehaviour.Status status)
        {
            TrackableBehaviour target = Find(name)?.GetComponent<TrackableBehaviour>();
            target?.ChangeStatus(status);
            return target != null;
        }

        /// <summary>tap X Y touches that screen point; tap NAME touches where the object is now.</summary>
        static bool Tap(string[] words)
        {
            // Three words that are both numbers give a screen point; any other three-word form
            // fails rather than being read as a name.
            if (words.Length == 3 && Number(words[1]) is float x && Number(words[2]) is float y)
            {
                Engine.Touch(new Vector3(x, y, 0));
                return true;
            }
            GameObject target = words.Length == 2 ? Find(words[1]) : null;
            if (target == null) return false;
            // The touch point is relative to the main camera. With the camera at z 150, a model at
            // (0, -150, 300) is touched at (0, -150, 150). With no main camera, the world position
            // is used as it is.
            Engine.Touch(target.transform.position - (Camera.main ? Camera.main.transform.position : default));
            return true;
        }

        static bool MoveCamera(float? z)
        {
            // Only z is changed; x and y are kept.
            if (!z.HasValue || !Camera.main) return false;
            Vector3 at = Camera.main.transform.position;
            Camera.main.transform.position = new Vector3(at.x, at.y, z.Value);
            return true;
        }

        static float? Number(string word)
        {
            // The invariant culture makes "0.02" read the same under any locale. A null or
            // unreadable word gives null.
            return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : null;
        }

        /// <summary>The loaded scenes, then each scene's non-empty texts, images, animators and visible models.</summary>
        public static string Screen()
        {
            var screen = new StringBuilder();
            Scene[] scenes = Enumerable.Range(0, SceneManager.sceneCount).Select(SceneManager.GetSceneAt).ToArray();
            screen.AppendLine("scenes: " + string.Join(", ", scenes.Select(s => s.name)));
            foreach (Scene scene in scenes)
            {
                GameObject[] objects = Engine.Objects.Where(o => o.scene.Equals(scene)).ToArray();
                if (objects.Length == 0) continue;
                screen.AppendLine("[" + scene.name + "]");
                foreach (GameObject obj in objects)
                {
                    Text text = obj.GetComponent<Text>();
                    // Newlines are written as \n, so each text stays on one line of the screen.
                    if (text != null && text.text != string.Empty) screen.AppendLine("  text " + obj.name + ": " + text.text.Replace("\n", "\\n"));
                    Image image = obj.GetComponent<Image>();
                    if (image != null) screen.AppendLine("  image " + obj.name + ": " + image.color);
                    string animator = obj.GetComponent<Animator>()?.ToString();
                    if (!string.IsNullOrEmpty(animator)) screen.AppendLine("  animator " + obj.name + ": " + animator);
                }
                // Only models whose renderer is enabled are listed, so a target model that is
                // hidden until it is found does not appear.
                string[] seen = objects.Where(o => o.GetComponent<Renderer>() is Renderer r && r.enabled).Select(o => o.name).ToArray();
                if (seen.Length > 0) screen.AppendLine("  seen: " + string.Join(", ", seen));
            }
            return screen.ToString();
        }

        static void BuildOpening()
        {
            Image loader = NewPicture("Loader", Hidden);
            LoaderControll control = loader.gameObject.AddComponent<LoaderControll>();
            control.load = loader;
            TouchInput game = loader.gameObject.AddComponent<TouchInput>();
            // The loader turns first, then the game starts.
            NewButton("Iniciar", () => { control.LoadRotation(); game.IniciarJogo(); });
        }

        static void BuildMainScene()
        {
            // The tags are what the scripts look up: MainCamera for Camera.main, and displayCanvas
            // for Board().
            NewThing("Camera", "MainCamera").AddComponent<Camera>();
            NewThing("Placar", "displayCanvas").AddComponent<DisplayCanvas>();
            NewLabel("Pontos", "score");
            NewLabel("Cena", "cena");
            NewLabel("Relatorio", "relatorio");
            // The starter is made before DataSet, because DataSet's Awake makes its targets
            // through the factory that the starter's Awake sets.
            NewThing("ARCamera").AddComponent<ComponentFactoryStarterBehaviour>();
            NewThing("DataSet").AddComponent<DataSet>();
        }

        static void BuildCape()
        {
            GameObject carol = NewThing("Carol");
            // The Animator goes on the same object as the script that drives it.
            carol.AddComponent<Animator>();
            player dancer = carol.AddComponent<player>();
            NewButton("Gira", dancer.Gira);
            NewButton("Rodar", dancer.Rodar);
            NewButton("Para", dancer.Para);
        }

        static void BuildEmbroidery()
        {
            EmbroideryController hints = NewThing("Bordado").AddComponent<EmbroideryController>();
            hints.balletSprite = NewPicture("CarolSprite", Hidden);
            hints.talkStrucion = NewPicture("Balao", Hidden);
            hints.texto = NewLabel("Dica");
            BalletController steps = NewDancer();
            // The hints and the steps hold the same three buttons: one colours them, the other
            // answers their clicks.
            hints.bt1 = steps.bt1 = NewButton("Passo1", () => steps.Feets(1));
            hints.bt2 = steps.bt2 = NewButton("Passo2", () => steps.Feets(2));
            hints.bt3 = steps.bt3 = NewButton("Passo3", () => steps.Feets(3));
        }

        static void BuildApresentation()
        {
            BalletController steps = NewDancer();
            steps.texto = NewLabel("Resultado");
            steps.bt1 = NewButton("Passo1", () => steps.Passo1(1));
            steps.bt2 = NewButton("Passo2", () => steps.Passo2(2));
            steps.bt3 = NewButton("Passo3", () => steps.Passo3(3));
            ApresentationController talk = NewThing("Apresentacao").AddComponent<ApresentationController>();
            talk.balletSprite = NewPicture("CarolSprite", Hidden);
            talk.talkStrucion = NewPicture("Balao", Hidden);
            talk.text = NewLabel("Fala");
            // This is the Carol object that NewDancer made, and it holds the BalletController.
            talk.player = steps.gameObject;
            // The board is looked up by tag on each click, not at build time, because it lives in
            // MainScene.
            NewButton("Valsa", () => Board().BtnClicked());
            NewButton("Instrucoes", () => Board().ApresentationControl(0));
            NewButton("Tempo", () => Board().Tempo(3));
        }

        static void BuildCozinha()
        {
            KitchenController kitchen = NewThing("Cozinha").AddComponent<KitchenController>();
            kitchen.balletSprite = NewPicture("CarolSprite", Hidden);
            kitchen.talkStrucion = NewPicture("Balao", Hidden);
            kitchen.test = NewLabel("Fala");
            string[] healthy = { "Maca", "Banana", "Cenoura", "Brocolis" }, tasty = { "Bolo", "Pizza", "Sorvete", "Doce" };
            for (int i = 0; i < healthy.Length; i++)
            {
                // The two rows do not overlap: healthy food sits at x -300, -220, -140 and -60,
                // tasty food at x 20, 100, 180 and 260, all at y -300 and z 300.
                NewModel(healthy[i], "goodfood", new Vector3(-300 + 80 * i, -300, 300));
                NewModel(tasty[i], "food", new Vector3(20 + 80 * i, -300, 300));
            }
        }

        /// <summary>The monsters' speeds are negative, so that they come towards the camera.</summary>
        static void BuildPesadelo()
        {
            NightmareController nightmare = NewThing("Pesadelo").AddComponent<NightmareController>();
            nightmare.balletSprite = NewPicture("CarolSprite", Hidden);
            nightmare.talkStrucion = NewPicture("Balao", Hidden);
            nightmare.test = NewLabel("Fala");
            nightmare.relogio = NewLabel("Relogio");
            for (int i = 1; i <= 3; i++)
            {
                // Every monster starts at the origin.
                Ghost_Script ghost = NewModel("Fantasma" + i, "monsters", default).AddComponent<Ghost_Script>();
                ghost.minSpeed = -80;
                ghost.maxSpeed = -40;
            }
            Slime_Script slime = NewModel("Slime", "monsters", default).AddComponent<Slime_Script>();
            slime.minSpeed = -60;
            slime.maxSpeed = -30;
        }

        static void BuildQuarto()
        {
            RoomController room = NewThing("Quarto").AddComponent<RoomController>();
            room.balletSprite = NewPicture("CarolSprite", Hidden);
            room.talkStrucion = NewPicture("Balao", Hidden);
            room.testo = NewLabel("Fala");
            // The icons start black. Finding an item turns its icon white.
            room.skirt = NewPicture("IconeSaia", Color.black);
            room.ribbom = NewPicture("IconeLaco", Color.black);
            room.shoes = NewPicture("IconeSapatilhas", Color.black);
            room.left = NewThing("PortaEsquerda");
            room.left.AddComponent<Animator>();
            room.rigth = NewThing("PortaDireita");
            room.rigth.AddComponent<Animator>();
            // The skirt sits farther off, at z 400, than the ribbon and the shoes at z 300.
            NewModel("Saia", "skirt", new Vector3(-200, -150, 400));
            NewModel("Laco", "ribbom", new Vector3(0, -150, 300));
            NewModel("Sapatilhas", "shoes", new Vector3(200, -150, 300));
        }

        static DisplayCanvas Board() { return GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>(); }

        /// <summary>
        /// "Untagged" is Unity's built-in default tag.
        /// </summary>
        static GameObject NewThing(string name, string tag = "Untagged") { return new GameObject(name) { tag = tag }; }

        static Image NewPicture(string name, Color color)
        {
            // A RectTransform is added because this is a UI element.
            Image image = new GameObject(name, typeof(RectTransform)).AddComponent<Image>();
            image.color = color;
            return image;
        }

        static Text NewLabel(string name, string tag = "Untagged")
        {
            return new GameObject(name, typeof(RectTransform)) { tag = tag }.AddComponent<Text>();
        }

        static Button NewButton(string name, Action onClick)
        {
            Button button = NewPicture(name, Color.white).gameObject.AddComponent<Button>();
            // This replaces any handler rather than adding to it.
            button.onClick = onClick;
            return button;
        }

        /// <summary>A placeholder model: a collider and a renderer at that point.</summary>
        internal static GameObject NewModel(string name, string tag, Vector3 at)
        {
            GameObject model = NewThing(name, tag);
            model.transform.position = at;
            model.AddComponent<Collider>();
            model.AddComponent<Renderer>();
            return model;
        }

        static BalletController NewDancer()
        {
            GameObject carol = NewThing("Carol");
            carol.AddComponent<Animator>();
            BalletController steps = carol.AddComponent<BalletController>();
            // The dancer moves its own object.
            steps.playerBallet = carol;
            return steps;
        }
    }

    /// <summary>
    /// Plays the Vuforia engine's part of making the image targets of MainScene: once the starter's
    /// Awake has set the factory, each target is made through it, with its handler and a hidden
    /// child model.
    /// </summary>
    class DataSet : MonoBehaviour
    {
        void Awake()
        {
            for (int i = 0; i < Book.Targets.Length; i++)
            {
                GameObject target = new GameObject(Book.Targets[i]);
                // The behaviour is added before the handler, on the same object.
                BehaviourComponentFactory.Instance.AddImageTargetBehaviour(target);
                target.AddComponent<DefaultTrackableEventHandler>();
                // For example, index 2 gives "Room-Modelo" at (200, 0, 900) under
                // Room-ImageTarget.
                GameObject model = Book.NewModel(Book.Targets[i].Replace("ImageTarget", "Modelo"), "Untagged", new Vector3(100 * i, 0, 900));
                model.transform.parent = target.transform;
                // The model starts with its renderer and collider off; a found target turns them
                // on and a lost one turns them off.
                model.GetComponent<Renderer>().enabled = model.GetComponent<Collider>().enabled = false;
            }
        }
    }
}
