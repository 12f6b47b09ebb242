using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    // The game's scene: every manager, the HUD and every panel with its fields wired, panels closed.
    public static partial class Scenes
    {
        static void MainScene()
        {
            Make("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
            GameObject hud = Make("HUD");

            GameObject data = Make("DataManager");
            data.AddComponent<SaveData>();
            DataManager dataManager = data.AddComponent<DataManager>();
            dataManager.MessagePanel = Make("MessagePanel", hud);
            dataManager.MessagePanel.SetActive(false);
            dataManager.MessageBoxText = Make("MessageBoxText", dataManager.MessagePanel).AddComponent<Text>();
            GameObject message = Prefab("Prefab/MessageText");
            message.AddComponent<Text>();
            message.AddComponent<Rigidbody2D>();
            message.AddComponent<MessageText>();
            dataManager.MessageText_Prefab = message;

            SoundManager sound = Make("SoundManager").AddComponent<SoundManager>();
            string[] sounds = { "button", "upgrade", "lose", "hit", "sword", "effect", "good", "typing", "Click", "BGM" };
            sound.clips = new AudioClip[sounds.Length];
            for (int i = 0; i < sounds.Length; i++) sound.clips[i] = new AudioClip { name = sounds[i] };
            ImageManager images = Wire(Make("ImageManager").AddComponent<ImageManager>());
            images.Weapon = Blanks(30);

            GameObject bg = Make("BG");
            bg.AddComponent<SpriteRenderer>();
            bg.AddComponent<BG_Manager>().BG_sprite = Blanks(10);
            GameObject topBg = Make("TopBG");
            topBg.AddComponent<SpriteRenderer>();
            topBg.AddComponent<TopBGManager>().BG_sprite = Blanks(8);

            Wire(Make("JangbiTopPanel", hud).AddComponent<JangbiTopPanel>());
            QuestManager quest = Make("QuestPanel", hud).AddComponent<QuestManager>();
            quest.QuestUpgradeButton = Make("QuestUpgradeButton", quest.gameObject);
            Wire(quest);
            Wire(Make("PortionPanel", hud).AddComponent<Portion_Button>());

            StatWindow stat = Make("StatWindow", hud).AddComponent<StatWindow>();
            stat.Basic_Text = new Text[6];
            stat.Jangbi_Text = new Text[6];
            stat.Portion_Text = new Text[6];
            stat.Total_Text = new Text[6];
            Wire(stat).gameObject.SetActive(false);
            AutoSacrificePanel sacrifice = Make("AutoSacrificePanel", hud).AddComponent<AutoSacrificePanel>();
            sacrifice.StageSlider = Make("StageSlider", sacrifice.gameObject);
            sacrifice.StageSlider.AddComponent<Slider>();
            Wire(sacrifice).gameObject.SetActive(false);
            GachaManager gacha = Make("GachaManager", hud).AddComponent<GachaManager>();
            gacha.GachaPanel = Make("GachaPanel", gacha.gameObject);
            gacha.GachaWindow = Make("GachaWindow", gacha.GachaPanel);
            gacha.Gacha_Jangbi_BG_Image = Make("Gacha_Jangbi_BG_Image", gacha.GachaWindow);
            gacha.Gacha_Jangbi_BG_Image.AddComponent<Image>();
            gacha.Gacha_Jangbi_Image = Make("Gacha_Jangbi_Image", gacha.GachaWindow);
            gacha.Gacha_Jangbi_Image.AddComponent<Image>();
            gacha.GachaName_Text = Make("GachaName_Text", gacha.GachaWindow).AddComponent<Text>();
            Wire(gacha).GachaPanel.SetActive(false);
            dataManager.Gacha = gacha;

            Wire(Make("JangbiTotalView", hud).AddComponent<JangbiTotalView>()).gameObject.SetActive(false);
            Wire(Make("JangbiWindow", hud).AddComponent<JangbiWindow>()).gameObject.SetActive(false);
            Wire(Make("JangbiViewWindow", hud).AddComponent<JangbiViewWindow>()).gameObject.SetActive(false);
            Wire(Make("GanghwaView", hud).AddComponent<GanghwaView>()).gameObject.SetActive(false);

            GameObject damageText = Prefab("Prefab/Damage_Text");
            damageText.AddComponent<Text>();
            damageText.AddComponent<Damage_Text>();
            Duel(hud, damageText);

            StoryManager story = Make("StoryPanel", hud).AddComponent<StoryManager>();
            story.StartPanel = Make("StartPanel", hud);
            Wire(story).gameObject.SetActive(false);
        }

        // The duel: both fighters with their actors, HP bars and texts, the bottom view, the
        // registration panel and the result panel.
        static void Duel(GameObject hud, GameObject damageText)
        {
            BattleManager battle = Make("BattleManager").AddComponent<BattleManager>();
            GameObject fighters = Make("Battle_Player");
            battle.Player = Make("BT_Player", fighters).AddComponent<Battle_PlayerMove>();
            battle.EnemyPlayer = Make("BT_Enemy", fighters).AddComponent<Battle_EnemyPlayerMove>();
            battle.Player.actor = Make("BT_PlayerActor", battle.Player.gameObject).AddComponent<DevCharacterBT_Player>();
            battle.EnemyPlayer.actor = Make("BT_EnemyActor", battle.EnemyPlayer.gameObject).AddComponent<DevCharacterBT_Enemy>();
            battle.Player.Target = battle.EnemyPlayer.gameObject;
            battle.EnemyPlayer.Target = battle.Player.gameObject;
            battle.Player.DamageText_Prefab = battle.EnemyPlayer.DamageText_Prefab = damageText;
            Wire(battle.Player);
            Wire(battle.EnemyPlayer);
            fighters.SetActive(false);

            Wire(Make("Battle_Buttom_Panel", hud).AddComponent<Battle_BottomView>()).gameObject.SetActive(false);
            battle.ResultPanel = Wire(Make("Battle_ResultPanel", hud).AddComponent<Battle_Result>()).gameObject;
            battle.ResultPanel.SetActive(false);
            GameObject insert = Make("Battle_PlayerInsert", hud);
            insert.AddComponent<Battle_PlayerLoad>();
            Wire(insert.AddComponent<Battle_PlayerInsertView>(), 6);
            insert.SetActive(false);
        }
    }
}
