/*
 * Builds the main game scene in code. MainScene makes the HUD and the managers, then each panel,
 * setting its hand-wired references first and letting Wire create children for the rest, and
 * closes most panels right after. Wire only fills fields that are still null, so every hand-set
 * reference and pre-sized array must come before its Wire call. Named looks objects up by name
 * across the scene, so the build order matters: Duel must make the battle objects before Field
 * reads them, and Field must make GameManager before the story panel and the window list look it
 * up. CpiTestScene reuses Managers and OfferWall to build a smaller scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    // The game's scene: every manager, the HUD and every panel with its fields wired, panels closed.
    public static partial class Scenes
    {
        static void MainScene()
        {
            // The parent of every panel and message window made below.
            GameObject hud = Make("HUD");
            // Managers returns the DataManager so that the gacha manager can be handed to it
            // further down this method.
            DataManager dataManager = Managers(hud);

            // Each background starts on its first frame.
            GameObject bg = Make("BG");
            // Ten blank sprites fill the frame list, and the renderer is given frame 0 of that
            // same array.
            bg.AddComponent<BG_Manager>().BG_sprite = Blanks(10);
            bg.AddComponent<SpriteRenderer>().sprite = bg.GetComponent<BG_Manager>().BG_sprite[0];
            GameObject topBg = Make("TopBG");
            // Same pattern with eight frames; Field later reads both managers back through
            // Named("BG") and Named("TopBG").
            topBg.AddComponent<TopBGManager>().BG_sprite = Blanks(8);
            topBg.AddComponent<SpriteRenderer>().sprite = topBg.GetComponent<TopBGManager>().BG_sprite[0];

            // Wire returns its argument, so the panel is made, wired and reached in one
            // expression.
            Wire(Make("JangbiTopPanel", hud).AddComponent<JangbiTopPanel>());
            QuestManager quest = Make("QuestPanel", hud).AddComponent<QuestManager>();
            // Set before Wire because Wire only fills null fields, so it keeps this named child
            // instead of making its own.
            quest.QuestUpgradeButton = Make("QuestUpgradeButton", quest.gameObject);
            Wire(quest);
            // The potion timer bars start empty: no buff runs yet.
            foreach (Image bar in Wire(Make("PortionPanel", hud).AddComponent<Portion_Button>()).portionCountImage) bar.fillAmount = 0f;

            StatWindow stat = Make("StatWindow", hud).AddComponent<StatWindow>();
            // The four text columns are pre-sized to six, so Wire fills six Text children per
            // array instead of its default seven.
            stat.Basic_Text = new Text[6];
            stat.Jangbi_Text = new Text[6];
            stat.Portion_Text = new Text[6];
            stat.Total_Text = new Text[6];
            // Wired first and then closed, so it stays inactive until something opens it.
            Wire(stat).gameObject.SetActive(false);
            AutoSacrificePanel sacrifice = Make("AutoSacrificePanel", hud).AddComponent<AutoSacrificePanel>();
            // StageSlider is a GameObject field, so the Slider is added by hand; Wire would only
            // have given it an Image.
            sacrifice.StageSlider = Make("StageSlider", sacrifice.gameObject);
            sacrifice.StageSlider.AddComponent<Slider>();
            Wire(sacrifice).gameObject.SetActive(false);
            GachaManager gacha = Make("GachaManager", hud).AddComponent<GachaManager>();
            // GachaPanel holds GachaWindow, which holds both images and the name text, so closing
            // GachaPanel at the end hides the whole draw display while the GachaManager object
            // itself stays active.
            gacha.GachaPanel = Make("GachaPanel", gacha.gameObject);
            gacha.GachaWindow = Make("GachaWindow", gacha.GachaPanel);
            gacha.Gacha_Jangbi_BG_Image = Make("Gacha_Jangbi_BG_Image", gacha.GachaWindow);
            gacha.Gacha_Jangbi_BG_Image.AddComponent<Image>();
            gacha.Gacha_Jangbi_Image = Make("Gacha_Jangbi_Image", gacha.GachaWindow);
            gacha.Gacha_Jangbi_Image.AddComponent<Image>();
            gacha.GachaName_Text = Make("GachaName_Text", gacha.GachaWindow).AddComponent<Text>();
            Wire(gacha).GachaPanel.SetActive(false);
            // DataManager.Jangbi_random calls Gacha_random through this reference, so field drops
            // depend on it being set here.
            dataManager.Gacha = gacha;

            // These four windows need no hand-set fields: Wire makes all their references, then
            // each is closed.
            Wire(Make("JangbiTotalView", hud).AddComponent<JangbiTotalView>()).gameObject.SetActive(false);
            Wire(Make("JangbiWindow", hud).AddComponent<JangbiWindow>()).gameObject.SetActive(false);
            Wire(Make("JangbiViewWindow", hud).AddComponent<JangbiViewWindow>()).gameObject.SetActive(false);
            Wire(Make("GanghwaView", hud).AddComponent<GanghwaView>()).gameObject.SetActive(false);

            // One damage-number prefab, registered under its path, is shared by both duel fighters
            // and the field hero.
            GameObject damageText = Prefab("Prefab/Damage_Text");
            damageText.AddComponent<Text>();
            damageText.AddComponent<Damage_Text>();
            // Duel must run before Field, which finds Battle_ResultPanel, Battle_Buttom_Panel,
            // Battle_Player and Battle_PlayerInsert by name.
            Duel(hud, damageText);

            Field(hud, damageText);
            StoryManager story = Make("StoryPanel", hud).AddComponent<StoryManager>();
            // StartPanel and TutorialPanel hang under the HUD, not under StoryPanel, so closing
            // StoryPanel below leaves StartPanel visible; only TutorialPanel starts closed.
            story.StartPanel = Make("StartPanel", hud);
            story.TutorialPanel = Make("TutorialPanel", hud);
            story.TutorialPanel.SetActive(false);
            // Field has already made GameManager; Named uses First, so it would throw if the
            // object did not exist yet.
            story.GameManager = Named("GameManager");
            Wire(story).gameObject.SetActive(false);

            Ranking ranking = Make("RankingPanel", hud).AddComponent<Ranking>();
            // Both ranking columns are pre-sized to 30 rows; the 5 passed to Wire only sizes
            // arrays that are still null.
            ranking.Rank_GuildName = new Text[30];
            ranking.Rank_Score = new Text[30];
            Wire(ranking, 5).gameObject.SetActive(false);
            // The window list is looked up by name in this order, so each of these panels must
            // already exist when this line runs.
            Named("GameManager").GetComponent<ViewManager>().Windows = new[] { "StatWindow", "JangbiTotalView", "JangbiWindow", "JangbiViewWindow", "GanghwaView", "RankingPanel" }.Select(Named).ToArray();
            // The offer wall is built last, with its window closed.
            OfferWall(hud);
        }

        // The camera and the managers every scene of the game holds: data, messages, sound, images.
        static DataManager Managers(GameObject hud)
        {
            // The MainCamera tag is what Unity's Camera.main looks for.
            Make("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
            GameObject data = Make("DataManager");
            // SaveData sits on the DataManager's own object because DataManager reads and fills it
            // through GetComponent when loading and saving.
            data.AddComponent<SaveData>();
            DataManager dataManager = data.AddComponent<DataManager>();
            // The message box starts closed; MessageBox writes MessageBoxText and then opens it.
            dataManager.MessagePanel = Make("MessagePanel", hud);
            dataManager.MessagePanel.SetActive(false);
            dataManager.MessageBoxText = Make("MessageBoxText", dataManager.MessagePanel).AddComponent<Text>();
            // InfoMessage instantiates this prefab for each floating notice and destroys the copy
            // after two seconds.
            GameObject message = Prefab("Prefab/MessageText");
            message.AddComponent<Text>();
            message.AddComponent<Rigidbody2D>();
            message.AddComponent<MessageText>();
            dataManager.MessageText_Prefab = message;

            SoundManager sound = Make("SoundManager").AddComponent<SoundManager>();
            // Clip i is named sounds[i], so the order of this list is the index order of
            // sound.clips.
            string[] sounds = { "button", "upgrade", "lose", "hit", "sword", "effect", "good", "typing", "Click", "BGM" };
            sound.clips = new AudioClip[sounds.Length];
            for (int i = 0; i < sounds.Length; i++) sound.clips[i] = new AudioClip { name = sounds[i] };
            // Wire runs before Weapon is set, so the 30 blank sprites assigned next are what
            // ImageManager keeps for Weapon.
            ImageManager images = Wire(Make("ImageManager").AddComponent<ImageManager>());
            images.Weapon = Blanks(30);
            return dataManager;
        }

        /// <summary>
        /// Returns the first scene object with that name; LINQ's First throws when none exists, so
        /// a missing object stops the build.
        /// </summary>
        static GameObject Named(string name) => PlayerLoop.SceneObjects.First(o => o.name == name);

        /// <summary>
        /// Registers a prefab under path and gives it the UI component T; callers add their own
        /// script to the returned object.
        /// </summary>
        static GameObject UiPrefab<T>(string path) where T : Component
        {
            GameObject o = Prefab(path);
            o.AddComponent<T>();
            return o;
        }

        // The field: the GameManager object with ModeButton and ViewManager, the hero, the mine
        // worker, the exit, the enemy prefabs and the HUD prefabs they load.
        static void Field(GameObject hud, GameObject damageText)
        {
            // The GameManager object carries three scripts, and the fields set below connect them
            // to the hero and the panels.
            GameObject manager = Make("GameManager", null, 50f, 50f);
            manager.tag = "GameManager";
            GameManager game = manager.AddComponent<GameManager>();
            ModeButton mode = manager.AddComponent<ModeButton>();
            ViewManager view = manager.AddComponent<ViewManager>();

            // Registered here so that the hero can load HPBar and Info_Text back by the same paths
            // further down.
            UiPrefab<Image>("Prefab/HPBar").AddComponent<Hpbar>();
            UiPrefab<Text>("Prefab/Info_Text").AddComponent<InfoText>();
            UiPrefab<Image>("Prefab/Coin");
            UiPrefab<Image>("Prefab/Rune");
            UiPrefab<Image>("Prefab/ItemBox");
            Make("EnemyBox");
            string[] field = { "Enemy_Mouse", "Enemy_Pig", "Enemy_13", "Enemy_14", "Enemy_15", "Enemy_16", "Enemy_17", "Enemy_18", "Enemy_19", "Enemy_20",
                "Enemy_21", "Enemy_22", "Enemy_23", "Enemy_35", "Enemy_36", "Enemy_37", "Enemy_38", "Enemy_39", "Enemy_40", "Enemy_41" };
            // Each name is both the prefab path under Enemy/ and the class that Enemy adds, so
            // every new entry needs a class of the same name.
            game.FieldEnemy = field.Select(Enemy).ToArray();
            // Boss names are zero-padded to two digits: i = 7 gives BossEnemy_07, and the range
            // runs from BossEnemy_00 to BossEnemy_35.
            game.BossEnemy = Enumerable.Range(0, 36).Select(i => Enemy("BossEnemy_" + i.ToString("00"))).ToArray();
            game.TopEnemy = new[] { Enemy("TopEnemy_00"), Enemy("TopEnemy_01") };
            // Reads back the background managers made at the start of MainScene.
            game.BG = Named("BG").GetComponent<BG_Manager>();
            game.TopBG = Named("TopBG").GetComponent<TopBGManager>();

            GameObject result = Make("TopChallengeResult", hud);
            TopChallengeResult challenge = result.AddComponent<TopChallengeResult>();
            // Set before Wire, which leaves non-null fields alone.
            challenge.gameManager = manager;
            Wire(challenge);
            result.SetActive(false);
            // A single Exit object is shared: the hero and the mine worker get the same reference.
            GameObject exit = Make("Exit", null, -4f, 2.6f);
            PlayerMoveNew hero = Make("Player", null, -2f, 2.5f).AddComponent<PlayerMoveNew>();
            hero.gameObject.tag = "Player";
            hero.actor = Make("PlayerActor", hero.gameObject).AddComponent<DevCharacter>();
            // Loads the HPBar and Info_Text objects registered by UiPrefab above.
            hero.HUD_barPrefab = (GameObject)Resources.Load("Prefab/HPBar");
            hero.Info_Prefab = (GameObject)Resources.Load("Prefab/Info_Text");
            hero.DamageText_Prefab = damageText;
            hero.Exit = exit;
            hero.TopChallengeResult = result;
            hero.gameManager = manager;
            MineWorkerMove worker = Make("MineWorker", null, -4f, 1.4f).AddComponent<MineWorkerMove>();
            // Hero and worker point at each other: the worker gets the hero, and the hero gets the
            // worker's object.
            worker.player = hero.gameObject;
            worker.Exit = exit;
            hero.MineWorker = worker.gameObject;
            // Wired only after every hand-set field, so Wire fills just what is still null.
            Wire(hero);
            game.player = hero.gameObject;

            mode.player = hero.gameObject;
            // These three objects come from Duel, which has already run.
            mode.Battle_Result_Panel = Named("Battle_ResultPanel");
            mode.Battle_Buttom_Panel = Named("Battle_Buttom_Panel");
            mode.Battle_Player = Named("Battle_Player");
            mode.BG_UI = Named("BG");
            // Both top-tower backgrounds are the same TopBG object, so closing PortionTopBG also
            // hides JangbiTopBG.
            mode.PortionTopBG = mode.JangbiTopBG = Named("TopBG");
            mode.PortionTopBG.SetActive(false);
            mode.Mode_Panel = Make("Mode_Panel", hud);
            mode.ModeTitle_Text = Make("ModeTitle_Text", mode.Mode_Panel).AddComponent<Text>();
            mode.Mode_Text = Make("Mode_Text", mode.Mode_Panel).AddComponent<Text>();
            mode.ModeReward_Text = Make("ModeReward_Text", mode.Mode_Panel).AddComponent<Text>();
            mode.ModeTicket_Text = Make("ModeTicket_Text", mode.Mode_Panel).AddComponent<Text>();
            // Arrays that ModeButton still leaves null are sized four; the four texts set above
            // are kept.
            Wire(mode, 4);
            mode.Mode_Panel.SetActive(false);

            // Battle_PlayerInsert was made, and closed, in Duel.
            view.BattleWindow = Named("Battle_PlayerInsert");
        }

        // The app-install offer wall: CPI and its window of icons, names and buttons (a button is
        // named "Button" until an offer takes it).
        static CPI OfferWall(GameObject hud)
        {
            CPI cpi = Make("CPI").AddComponent<CPI>();
            cpi.cpi_Windows = Make("CPIWindow", hud);
            // Three parallel arrays of five: slot i's icon, name and button are children of the
            // window and are made together in one pass of the loop.
            cpi.gameIcon = new GameObject[5];
            cpi.gameName = new Text[5];
            cpi.gameButton = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                cpi.gameIcon[i] = Make("gameIcon" + i, cpi.cpi_Windows);
                cpi.gameIcon[i].AddComponent<Image>();
                cpi.gameName[i] = Make("gameName" + i, cpi.cpi_Windows).AddComponent<Text>();
                cpi.gameButton[i] = Make("Button", cpi.cpi_Windows);
                cpi.gameButton[i].AddComponent<Image>();
            }
            // Closing the window hides all fifteen children; returning the CPI lets the caller
            // reopen it.
            cpi.cpi_Windows.SetActive(false);
            return cpi;
        }

        // CPI with the sample script that lists the offers and reports the first one's install.
        static void CpiTestScene()
        {
            // Managers adds the camera, the data manager and the message objects to this test
            // scene, as it does in the main one.
            Managers(Make("HUD"));
            // The test scene opens the offer wall at once, unlike MainScene, which leaves it
            // closed.
            OfferWall(Named("HUD")).cpi_Windows.SetActive(true);
            Make("TestScene").AddComponent<TestScene>();
        }

        // An enemy prefab: the script, tagged Enemy, with its idle and attack motions.
        static GameObject Enemy(string type)
        {
            // The name after Enemy/ is the type name, because Prefab keeps only the last path
            // segment as the object's name.
            GameObject o = Prefab("Enemy/" + type);
            o.tag = "Enemy";
            // The class is found by name in the assembly that holds EnemyFSM, and the cast
            // requires it to derive from EnemyFSM.
            EnemyFSM enemy = (EnemyFSM)o.AddComponent(typeof(EnemyFSM).Assembly.GetType(type));
            enemy.Idle_motion = Make("Idle_motion", o);
            enemy.Idle_motion.AddComponent<SpriteRenderer>();
            enemy.attack_motion = Make("attack_motion", o);
            enemy.attack_motion.AddComponent<SpriteRenderer>();
            // The attack motion starts hidden, so only the idle sprite shows at first.
            enemy.attack_motion.SetActive(false);
            return o;
        }

        // The duel: both fighters with their actors, HP bars and texts, the bottom view, the
        // registration panel and the result panel.
        static void Duel(GameObject hud, GameObject damageText)
        {
            BattleManager battle = Make("BattleManager").AddComponent<BattleManager>();
            GameObject fighters = Make("Battle_Player");
            // Both fighters are children of Battle_Player, so deactivating it below hides the duel
            // in one step.
            battle.Player = Make("BT_Player", fighters).AddComponent<Battle_PlayerMove>();
            battle.EnemyPlayer = Make("BT_Enemy", fighters).AddComponent<Battle_EnemyPlayerMove>();
            battle.Player.actor = Make("BT_PlayerActor", battle.Player.gameObject).AddComponent<DevCharacterBT_Player>();
            battle.EnemyPlayer.actor = Make("BT_EnemyActor", battle.EnemyPlayer.gameObject).AddComponent<DevCharacterBT_Enemy>();
            // Each fighter targets the other.
            battle.Player.Target = battle.EnemyPlayer.gameObject;
            battle.EnemyPlayer.Target = battle.Player.gameObject;
            battle.Player.DamageText_Prefab = battle.EnemyPlayer.DamageText_Prefab = damageText;
            // Each fighter is wired only after its actor, target and prefab fields are set.
            Wire(battle.Player);
            Wire(battle.EnemyPlayer);
            fighters.SetActive(false);

            Wire(Make("Battle_Buttom_Panel", hud).AddComponent<Battle_BottomView>()).gameObject.SetActive(false);
            // BattleManager keeps the result panel's object, which Battle_ResultView toggles.
            battle.ResultPanel = Wire(Make("Battle_ResultPanel", hud).AddComponent<Battle_Result>()).gameObject;
            battle.ResultPanel.SetActive(false);
            GameObject insert = Make("Battle_PlayerInsert", hud);
            insert.AddComponent<Battle_PlayerLoad>();
            // Arrays on the insert view that are still null are sized six.
            Wire(insert.AddComponent<Battle_PlayerInsertView>(), 6);
            insert.SetActive(false);
        }
    }
}
