/*
 * Holds a fixed table of localized menu, shop, tutorial and licence strings, and lets callers
 * fetch one row by enum id or by that id's name. The private constructor fills Rows in the same
 * order as the rowIds members, so each id's integer value is its index into the list, and rowNames
 * lists the same names in that order. One shared instance is built lazily through the nested
 * holder class the first time Instance is read. All four lookups index that shared Rows list, and
 * the string lookups first turn the name into an id with Enum.Parse, returning null when the name
 * does not resolve.
 */
using System;
using System.Collections.Generic;

namespace GoogleFu
{
    /// <summary>
    /// Sealed, with only a private constructor, so no outside code can create or subclass it;
    /// Instance is the only way to reach the table.
    /// </summary>
    public sealed class MenuTextSheet : IGoogleFuDB
    {
        /// <summary>
        /// Ids for the rows, numbered implicitly from 0 in declaration order. The value of each
        /// member is used directly as an index into Rows, so member N must sit at the same position
        /// as its row in the constructor. For example, Shop_BuyOrSell is the 22nd member, so its
        /// value is 21 and it returns the "Buy or Sell?" row.
        /// </summary>
        public enum rowIds
        {
            /// <summary>
            /// Value 0. No member sets an explicit value, so each is one more than the one before
            /// it, and inserting a member in the middle shifts every later id onto the wrong row.
            /// </summary>
            Menu_OK,
			Menu_Cancel,
			Menu_Notice,
			StartScene_ChooseSave,
			StartScene_DeleteSave,
			Heroes,
			Inventory,
			Upgrade,
			NewHeros,
			SelectHero,
			Buy,
			Sell,
			/// <summary>
			/// Values 12 to 14 are the three shop names.
			/// </summary>
			Shop1_Name,
			Shop2_Name,
			Shop3_Name,
			Shop_BuyFor,
			Shop_SellFor,
			Price,
			Upgrade_SureToUpgrade,
			Gold,
			Shop_Shop,
			Shop_BuyOrSell,
			/// <summary>
			/// Value 22, the row just after Shop_BuyOrSell (21).
			/// </summary>
			Shop_NotEnoughMoney,
			Shop_NotEnoughSkillPoint,
			Selecthero_Default,
			Inventory_Default,
			Inventory_Equip,
			BuyItem,
			SellItem,
			Shop_Default,
			Upgrade_Default,
			BattleType,
			Shop_Store,
			/// <summary>
			/// Values 33 to 38. The Shop2 comments follow at 39 to 44 and the Shop3 comments at 45
			/// to 50, six per shop.
			/// </summary>
			Shop1_Comment1,
			Shop1_Comment2,
			Shop1_Comment3,
			Shop1_Comment4,
			Shop1_Comment5,
			Shop1_Comment6,
			Shop2_Comment1,
			Shop2_Comment2,
			Shop2_Comment3,
			Shop2_Comment4,
			Shop2_Comment5,
			Shop2_Comment6,
			Shop3_Comment1,
			Shop3_Comment2,
			Shop3_Comment3,
			Shop3_Comment4,
			Shop3_Comment5,
			Shop3_Comment6,
			Skills,
			Reset,
			Reset_Comment1,
			SkillPoint,
			Pause,
			Retreat,
			Resume,
			MissonFailed,
			MissonClear,
			Loot,
			Skip,
			Reward,
			Enemies,
			ToBattle,
			/// <summary>
			/// Help_Comment1 to Help_Comment4 take values 65 to 68. Help_Comment5 sits near the end
			/// at 114, so the Help ids do not run in one block.
			/// </summary>
			Help_Comment1,
			Help_Comment2,
			Help_Comment3,
			Help_Comment4,
			Spot,
			EventSpot,
			/// <summary>
			/// The eight Tutorial_HeroSelect ids take values 71 to 78. They are followed by five
			/// Tutorial_Item ids (79 to 83) and three Tutorial_Upgrade ids (84 to 86).
			/// </summary>
			Tutorial_HeroSelect1,
			Tutorial_HeroSelect2,
			Tutorial_HeroSelect3,
			Tutorial_HeroSelect4,
			Tutorial_HeroSelect5,
			Tutorial_HeroSelect6,
			Tutorial_HeroSelect7,
			Tutorial_HeroSelect8,
			Tutorial_Item1,
			Tutorial_Item2,
			Tutorial_Item3,
			Tutorial_Item4,
			Tutorial_Item5,
			Tutorial_Upgrade1,
			Tutorial_Upgrade2,
			Tutorial_Upgrade3,
			Tutorial_Challenge,
			Battle,
			Title_Heroes,
			Paradox,
			Item,
			Ending_Comment1,
			Ending_Comment2,
			NewHero_Joined,
			Title_Start,
			Arena_Opened,
			Stop_Rewards,
			HeroNonSelected_Comment1,
			Retry,
			Retrying,
			RetryFailed,
			/// <summary>
			/// Value 102. The licence messages Legal_Notice, License_OutDate and License_Confirmed
			/// take 102 to 104.
			/// </summary>
			Legal_Notice,
			License_OutDate,
			License_Confirmed,
			ExitGame,
			BackToTitle,
			AskGameExit,
			ToTitle,
			SelectMainSkill,
			MainSkill_Tutorial,
			Winter_Join,
			SelectArmorSlot,
			EquipItem,
			Help_Comment5,
			/// <summary>
			/// Value 115, the last member, giving 116 ids in all. A new id has to be appended here,
			/// together with a new last row in the constructor and a new last rowNames entry.
			/// </summary>
			ChainMail
        }

        /// <summary>
        /// Runs once, from the holder's static field initializer. The Rows field initializer has
        /// already run by then, so the list exists before the first Add. Each row takes eight
        /// strings. In the shown data the columns are Korean, English, Japanese, Simplified
        /// Chinese, Traditional Chinese, Russian, French and German, in that order. The order of
        /// the Add calls is what ties each row to its rowIds value.
        /// </summary>
        private MenuTextSheet()
        {
            // Index 0 (Menu_OK). Each later Add takes the next index, so a row's index is its
            // distance from this call. Moving, inserting or deleting a line here changes which row
            // every later id returns.
            Rows.Add(new MenuTextSheetRow("확인","Confirm","確認","确认","確認","Подтверждение","Valider","Bestätigen"));
			Rows.Add(new MenuTextSheetRow("취소","Cancel","取り消し","取消","取消","Отменение","Annuler","Abbrechen"));
			Rows.Add(new MenuTextSheetRow("공지","Notice","お知らせ","通知","通知","Уведомление","Annonce","Ankündigung"));
			Rows.Add(new MenuTextSheetRow("세이브 파일을 선택하십시오.","Choose a Save File.","セーブファイルを選択して下さい。","选择一个保存文件。","選擇一個保存文件。","Выбирайте файл для хранения","Sélectionnez le fichier à sauvegarder.","Wählen Sie die gespeicherte Daten aus."));
			Rows.Add(new MenuTextSheetRow("세이브 파일을 지우시겠습니까?","Delete Save File?","セーブファイルを削除しますか？","确定删除保存文件吗？","確定刪除保存文件嗎？","Хотите удалить сохраненный файл?","Voulez-vous supprimer le fichier?","Möchten Sie die gespeicherten Daten löschen?"));
			// Index 5, returned for rowIds.Heroes or the name "Heroes". The title-screen heroes
			// text at index 89 is a separate row.
			Rows.Add(new MenuTextSheetRow("영웅","Heroes","英雄","英雄","英雄","Герой","Héros","Helden"));
			Rows.Add(new MenuTextSheetRow("인벤토리","Inventory","インベントリ","背包","背包","инвентарь","Inventaire","Inventar"));
			Rows.Add(new MenuTextSheetRow("업그레이드","Upgrade","アップグレード","升级","升級","Обновление","Amélioration","Upgrade"));
			Rows.Add(new MenuTextSheetRow("새로운 영웅","New Heroes","新しい英雄","新英雄","新英雄","Новый герой","Nouveau Héros","Neue Helden"));
			Rows.Add(new MenuTextSheetRow("영웅 선택","Select Hero","英雄選択","选择英雄","選擇英雄","Выбор героя","Sélectionnez héros","Held auswählen"));
			Rows.Add(new MenuTextSheetRow("구입","Buy","買う","购买","購買","Покупка","Achat","Kaufen"));
			Rows.Add(new MenuTextSheetRow("판매","Sell","売る","出售","出售","Продажа","Vente","Verkaufen"));
			// Indices 12 to 14 are the three shop names, in the order Shop1_Name, Shop2_Name,
			// Shop3_Name.
			Rows.Add(new MenuTextSheetRow("팜 스미스","Farm Smith","農場の武器屋","农场商店","農場商店","Ферма смита","Ferme des Smith","Bauernhof Smith"));
			Rows.Add(new MenuTextSheetRow("숲 속 상점","Forest Merchant","森の中の武器屋","森林商店","森林商店","Магазин в лесу","Marchand de forêt","Laden im Wald"));
			Rows.Add(new MenuTextSheetRow("도시 상점","Castle Store","都の武器屋","城市商店","城市商店","Городской магазин","Magasin de château","Laden in der Stadt"));
			// Indices 15 and 16 are the buy-price and sell-price labels; the plain price label
			// follows at 17.
			Rows.Add(new MenuTextSheetRow("구매가격","Buy for","購買値段","购买价格","購買價格","Ценность покупки","Prix d'achat","Kaufpreis"));
			Rows.Add(new MenuTextSheetRow("판매가격","Sell for","販売値段","出售价格","出售價格","Ценность продажи","Prix de vente","Verkaufspreis"));
			Rows.Add(new MenuTextSheetRow("가격","Price","お値段","价格","價格","Цена","Prix","Preis"));
			// Index 18. The skill-point cost is written into each string as literal text, not
			// filled in from any value.
			Rows.Add(new MenuTextSheetRow("1 스킬 포인트가 소비됩니다.","Upgrade for 1 skill point","1スキルポイントを使います。","消耗1技能点数。","消耗1技能點數。","Тратится 1 пункт умения","1 point de compétence est dépensé.","1 Fertigkeitspunkt wird verteilt"));
			Rows.Add(new MenuTextSheetRow("골드","Gold","ゴールド","金币","金幣","Золото","Or","Gold"));
			// Index 20 (Shop_Shop). Index 32 (Shop_Store) holds a separate row with similar text,
			// so each id keeps its own entry and its own translations.
			Rows.Add(new MenuTextSheetRow("상점","Shop","ショップ","商店","商店","Магазин","Magasin","Laden"));
			Rows.Add(new MenuTextSheetRow("무슨 일로 오셨어요?","Buy or Sell?","何の御用でしょうか。","请问您需要什么呢？","請問您需要什麼呢？","За чем пришли?","Acheter ou vendre?","Was kann ich für Sie tun?"));
			Rows.Add(new MenuTextSheetRow("골드가 부족합니다.","Not enough money.","ゴールドが不足です。","金币不足。","金幣不足。","Золото недостаточно","Pas assez d'argent.","Nicht genug Gold"));
			Rows.Add(new MenuTextSheetRow("스킬포인트가 부족합니다.","Not enough skill points.","スキルポイントが不足です。","技能点数不足。","技能點數不足。","Пункт умения недостаточен","Pas assez de point de compétence.","Nicht genug Fertigkeitspunkte"));
			// Index 24. The limit of four heroes appears here only as text; the same figure recurs
			// in the rows at 76 and 98.
			Rows.Add(new MenuTextSheetRow("최대 4명까지 영웅을 선택하세요. ","Select max. 4 characters to join in battle.","最大4人まで英雄を選択してください。","最多只能选择4名英雄。","最多只能選擇4名英雄。","Выбирайте максимум 4 героев","Sélectionnez au maximum 4 héros.","Maximal 4 Helden auswählen"));
			Rows.Add(new MenuTextSheetRow("아이템을 장착할 슬랏을 고르세요.","Select an item slot you want to equip.","アイテムを装着する該当スロットを選んで下さい。","请选择要装备的物品栏。","請選擇要裝備的物品欄。","Выбирайте слот для оснащения пункта","Sélectionnez un emplacement d'article que vous souhaitez équiper.","Wählen Sie dort einen Item-Slot aus, wo Sie Ihr Item ausrüsten möchten"));
			Rows.Add(new MenuTextSheetRow("장착하시겠습니까?","Equip this item?","装着しますか？","确定要装备吗？","確定要裝備嗎？","Оснастите этот пункт?","Équiper cet article?","Möchten Sie sich mit diesem Gegenstand ausrüsten?"));
			Rows.Add(new MenuTextSheetRow("아이템 구매","Buy Item","アイテム購買","购买物品","購買物品","Покупка пункт","Acheter article","Gegenstände kaufen"));
			Rows.Add(new MenuTextSheetRow("아이템 판매","Sell Item","アイテム販売","出售物品","出售物品","Продажа пункт","Vendre article","Gegenstände verkaufen"));
			Rows.Add(new MenuTextSheetRow("아이템 슬랏을 고르세요.","Select an item slot. ","アイテムスロットを選んで下さい。","请选择物品栏。","請選擇物品欄。","Выбирайте слот пункта","Sélectionnez un emplacement d'article.","Gegenstand im Fach auswählen"));
			Rows.Add(new MenuTextSheetRow("업그레이드 할 영웅과 스킬을 고르세요.","Select heroes and skills to upgrade.","アップグレードする英雄とスキルを選んで下さい。","请选择需要升级的英雄和技能","請選擇需要升級的英雄和技能","Выбирвйте героя и умение","Sélectionnez les héros et les compétences nécessaires pour mettre à niveau .","Wählen Sie Held und Geschicklichkeit aus für Upgrade"));
			Rows.Add(new MenuTextSheetRow("전투타입","BattleType","戦闘タイプ","战斗类型","戰鬥類型","Боевой тип","Type de combat","Kampftyp"));
			Rows.Add(new MenuTextSheetRow("상점","Store","ショップ","商店","商店","Магазин","Magasin","Laden"));
			// Index 33, the first of six Shop1_Comment rows. Each shop's six comments run
			// consecutively, so shop k's comments start at 33 + 6 × (k − 1); shop 3, for example,
			// starts at 45.
			Rows.Add(new MenuTextSheetRow("어서오세요.","Welcome!","いらっしゃいませ！","欢迎光临！","歡迎光臨！","Добро пожаловать!","Bienvenue!","Willkommen!"));
			Rows.Add(new MenuTextSheetRow("나를 만지지 마세요.","Please don't touch me.","私を触らないで下さい。","请不要碰我。","請不要碰我。","Не трогайте меня пожалуйста","Ne me touchez pas.","Bitte fass' mich nicht an."));
			Rows.Add(new MenuTextSheetRow("죄송하지만 할인은 안돼요.","Sorry, but no discounts.","すみませんが、割引はダメです。","不好意思，这里不能打折。","不好意思，這裡不能打折。","Извините, скидок не будет","Désolé(e), mais il n'y a pas de réductions.","Entschuldigung, aber kein Rabatt möglich."));
			Rows.Add(new MenuTextSheetRow("제발 절 곤란하게 하지 말아주세요.","Please don't get me into trouble.","私を困らせないで下さい。","请不要让我为难。","請不要讓我為難。","Не втянете меня в беду пожалуйста","Ne me faîtes pas avoir d'ennuis.","Bitte lassen Sie mich in Ruhe."));
			Rows.Add(new MenuTextSheetRow("안돼요. 주인아주머니한테 혼나요.","No, my boss will be angry.","ダメです、おばさんに怒られますよ。","那可不行，老板娘会生气的。","那可不行，老闆娘會生氣的。","Нет. Хозяйка ругается","Non, mon patron sera en colère.","Auf kein Fall. Meine Chefin wird sauer."));
			Rows.Add(new MenuTextSheetRow("여기있는 물건들은 전부 훌륭하죠!","I can guarantee all of our stuff.","ここの品物は全部素晴らしいですよ！","在此销售的可都是极品哦。","在此銷售的可都是極品哦。","Здесь, все вещи отличные","Je peux garatir toutes nos affaires.","Ich kann Ihnen die gute Qualität unser Produkte garantieren."));
			Rows.Add(new MenuTextSheetRow("어서와요.","Welcome, stranger.","いらっしゃい。","欢迎光临！","歡迎光臨！","Добро пожаловать","Bienvenue.","Willkommen!"));
			Rows.Add(new MenuTextSheetRow("흥, 꿈도 꾸지 마세요.","Don't ever think about it.","ふん、ダメよ。","哼！你去做梦吧！","哼！你去做夢吧！","Эх ты, даже не мечтайте","Ne pensez jamais à ça.","Denken Sie nicht mal dran!"));
			Rows.Add(new MenuTextSheetRow("안돼요. 난 정말 바쁘다구요.","No, I'm really busy.","ダメですよ。私、本当に忙しいもん。","那可不行！我现在真的很忙。","那可不行！我現在真的很忙。","Нет, я занят(занята)","Non, je suis très occupé.","Nein. Ich bin wirklich beschäftigt."));
			Rows.Add(new MenuTextSheetRow("안된다고 했어요.","I said NO.","ダメってば！","我说了不行！","我說了不行！","Я сказал(а) нельзя","J'ai dit NON.","Ich habe doch Nein gesagt. "));
			Rows.Add(new MenuTextSheetRow("할인, 공짜 커피, 데이트는 안돼요.","No discount, no free coffee, and no date.","割引、フリーコーヒー、デートはダメ！","折扣、免费咖啡、约会这三样是坚决行不通的！","折扣、免費咖啡、約會這三樣是堅決行不通的！","Скидка, бесплатного кофе и свидания не будут","Pas de réductions, pas de café gratuit, et aucune sortie.","Kein Rabatt, keinen kostenlosen Kaffee, und kein Rendezvous."));
			Rows.Add(new MenuTextSheetRow("거래 할 거 아니면 가 주세요.","If you have nothing to deal, then go away.","取り引き以外の御用なら、出て行って。","不进行交易的话，您请便吧！","不進行交易的話，您請便吧！","Если не совершаете сделку, отойдите пожалуйста","Partez si vous n'avez rien à traiter."," Kaufen oder gehen Sie. Nicht rumstehen, kaufen!  ...., dann gehen Sie bitte."));
			Rows.Add(new MenuTextSheetRow("어서와요.","Welcome!","こんにちは。","欢迎光临！","歡迎光臨！","Добро пожаловать","Bienvenue!","Willkommen!"));
			Rows.Add(new MenuTextSheetRow("좋아요. 물건을 사준다면 생각해보죠.","Yeah, I can think of it if you buy something.","良いわ、何か買ってくれるなら、考えて見るわ。","好啊，购买东西我可以考虑一下。","好啊，購買東西我可以考慮一下。","Хорошо. Если купите что нибудь, подумаю.","Oui, je peux y penser si vous achetez quelque chose .","Wenn Sie etwas kaufen wollen, dann denke ich darüber nach."));
			Rows.Add(new MenuTextSheetRow("안돼요! 난 이미 선약이 있어요.","Nope, I have other things to do.","残念! 私、約束があるわよ。","不行哦，我这里有其他预约。","不行哦，我這裡有其他預約。","Нет! У меня уже есть данное ранее обещание","Non, j'ai d'autres choses à faire.","Nein! Ich habe schon einen Termin."));
			Rows.Add(new MenuTextSheetRow("어머! 당신 꽤 귀엽네요. ","Oh, you're so cute! But not my type.","あら、あんた、可愛いね！","哦？你可真可爱呢！虽然不是我喜欢的类型。","哦？你可真可愛呢！雖然不是我喜歡的類型。","Ой! Какой симпатичный! ( какая симпатичная)","Oh, vous êtes tellement mignon! Mais, pas mon genre.","Ach! Sie sind sehr süß."));
			Rows.Add(new MenuTextSheetRow("어머? 여기있는 걸 다 사신다구요?","What? You wanna buy whole things?","あら？ここのものを全部買いたいって？","什么？你想买断所有物品？","什麼？你想買斷所有物品？","Что? Вы хотите купить все вещи?","Quoi? Voulez-vous tout acheter?","Wie? Sie wollen alles kaufen?"));
			Rows.Add(new MenuTextSheetRow("저는 매매 대상이 아닙니다.","I'm not for sale.","私は売買の対象じゃないの！","我可不是你们做买卖的对象。","我可不是你們做買賣的對象。","Я не для продажи","Je ne suis pas à vendre.","Ich bin nicht zum Verkauf"));
			// Index 51 (Skills). The rows from here to 64 cover the skill, pause, mission-result
			// and battle-start labels.
			Rows.Add(new MenuTextSheetRow("스킬","Skills","スキル","技能","技能","Умение(скилл/навык/способность)","Compétences","Fertigkeiten"));
			Rows.Add(new MenuTextSheetRow("리셋","Reset","リセット","重新开始","重新開始","Повторная установка","Réinitialiser","Reset"));
			Rows.Add(new MenuTextSheetRow("스킬을 초기화 하겠습니까?","Reset all skill points?","スキルを初期化しますか。","确定要重置所有技能点数吗？","確定要重置所有技能點數嗎？","Хотите сброс скилла?","Réinitialiser tous les points de compétences?","Zurücksetzen der Fertigkeiten?"));
			Rows.Add(new MenuTextSheetRow("스킬 포인트","Skill Point","スキルポイント","剩余技能点数","剩餘技能點數","Скилл пункт","Points","Fertigkeitspunkte"));
			Rows.Add(new MenuTextSheetRow("일시중지","Pause","一時中止","暂停","暫停","Пауза","Pause","Pause"));
			Rows.Add(new MenuTextSheetRow("후퇴","Retreat","後退","后退","後退","Отступление","Retraite","Rücktritt"));
			Rows.Add(new MenuTextSheetRow("게임재개","Resume","ゲーム再開","继续","繼續","Продолжать","Relancer","Weiter"));
			Rows.Add(new MenuTextSheetRow("미션 실패..","Mission Failed..","ミッション失敗","任务失败","任務失敗","Миссия провалена","Échec de la mission","Aufgabe nicht bestanden"));
			Rows.Add(new MenuTextSheetRow("미션 성공","Mission Clear!!","ミッション成功","任务成功","任務成功","Миссия выполнена","Mission réussie","Aufgabe erfolgreich durchgeführt."));
			Rows.Add(new MenuTextSheetRow("전리품","Loot","戦利品","战利品","戰利品","Добыча","Butin","Beute"));
			Rows.Add(new MenuTextSheetRow("스킵","Skip","スキップ","跳过","跳過","Пропускание","Saut","Überspringen"));
			Rows.Add(new MenuTextSheetRow("보상","Reward","報酬","奖励","獎勵","Награда(компенсация)","Récompense","Belohnung"));
			Rows.Add(new MenuTextSheetRow("적군","Enemies","敵","敌军","敵軍","Враги","Ennemis","Feinde"));
			Rows.Add(new MenuTextSheetRow("전투시작","To Battle","戦闘開始","战斗开始","戰鬥開始","Начало битва","Début du combat","Auf! In den Kampf!"));
			// Index 65 (Help_Comment1). The \n escapes put line breaks into the stored text
			// itself, and some language columns use them while others run as one line.
			Rows.Add(new MenuTextSheetRow("Lugh가 지도를 펼쳤을 때, 눈 앞에는 험난한 여정이 펼쳐져 있었다. Lugh는 잠시 심호흡을 하고, 떠날 준비를 했다.","When Lugh opened the Map,\nThere was a long long way to the castle.\nLugh took a deep breath and prepared for the Journey.","Lughが地図を開いたとき、目の前には長い長い旅程が広げられていた。Lughはしばらく深呼吸して、旅に出た。","当Lugh打开地图时，展示在眼前的是艰难的旅程。\nLugh深吸了一口气后，开始了启程准备。","當Lugh打開地圖時，展示在眼前的是艱難的旅程。\nLugh深吸了一口氣後，開始了啟程準備。","Когда Lugh открыл карту, ему предстоял трудный и опасный план маршрута. Lugh глубоко дышал и готовил отправляться в путь","Lorsque Lugh a ouvert la carte, il a vu qu'il y avait un long chemin jusqu'au château. Il pris une profonde inspiration et se prépara pour le voyage.","Als Lugh die Landkarte aufschlug, begann seine lange anstrengende Reise. Lugh atmete kurz durch war dann für die Reise bereit."));
			// Index 66. The escaped \" pairs become quotation marks shown around the button name,
			// not string delimiters.
			Rows.Add(new MenuTextSheetRow("\"영웅\" 버튼을 누르세요.","Tap \"Heroes\" Button","英雄ボタンを押して下さい。","请点击“英雄”按钮","請點擊“英雄”按鈕","Нажмите кнопку \"герой\"","Tapez sur le bouton \"Héros\"","Drücke \"Helden\""));
			Rows.Add(new MenuTextSheetRow("이제, 스팟을 자유롭게 모험해 보세요!","Now you can go to any spot in the game and play.","じゃ、色んなスポットを冒険して見ましょう!","现在，可以自由di开始冒险了！","現在，可以自由di開始冒險了！","Теперь, вы можете идти куда нибудь","Maintenant, vous pouvez vous aventurer n'importe où dans le jeu et jouer.","Jetzt können Sie zu allen Spielorte gehen. "));
			Rows.Add(new MenuTextSheetRow("아, 하나 더 알려드릴게요. 영웅 업그레이드를 잊지 마세요!\n매번 레벨 업 할 때마다 1 스킬포인트를 얻습니다.","One more thing, don't forget to upgrade your characters.\nEvery level up gets 1 skill point.","あ、英雄のアップグレードを忘れないで下さい。\n毎度、レベルアップするたび、1スキルポイントをもらいます。","对了，还有一件事忘了告诉你，请不要忘记升级你的英雄。\n\n每次升级都能获得1点技能点数。","對了，還有一件事忘了告訴你，請不要忘記升級你的英雄。\n\n每次升級都能獲得1點技能點數。","Еще один, не забудьте обновлять героев! Каждое повышение уровни, будет 1 пункт навыки","Une dernière chose, n'oubliez pas d'améliorer vos personnages.\nChaque fois votre personnage est amélioré, il obtient 1 point de compétence.","Noch eins, Vergessen Sie nicht, Ihre Charaktere zu upgraden.\nBei jedem Level-Up bekommen Sie Fertigkeitspunkte.\""));
			Rows.Add(new MenuTextSheetRow("스팟","Spot","スポット","现场","現場","Место","Point","Spot"));
			Rows.Add(new MenuTextSheetRow("이벤트 스팟","Event Spot","特別スポット","特别现场","特別現場","Место мероприятия","Point d'événement","Event-Spot"));
			// Index 71, the first of the eight Tutorial_HeroSelect rows (71 to 78).
			Rows.Add(new MenuTextSheetRow("액티브 스킬","Active Skill","アクティブスキル","主动技能","主動技能","Активный навык","Compétence active","Aktive Fertigkeit"));
			Rows.Add(new MenuTextSheetRow("전투에서 스킬버튼을 눌러 사용합니다.","In the battle, tap the skill button to use it!","戦闘中、スキルボタンを押して使用します。","在战斗中，点击技能按钮，使用技能！","在戰鬥中，點擊技能按鈕，使用技能！","В битве нажмите кнопку навык для пользования","Dans le combat, appuyez sur le bouton de compétences pour l'utiliser!","Beim Kampf drücken Sie bei Fertigkeit."));
			Rows.Add(new MenuTextSheetRow("자동 스킬","Auto Skills","自動スキル","自动技能","自動技能","Авоматический навык","Compétence automatique","Automatisierte Fertigkeit"));
			Rows.Add(new MenuTextSheetRow("스킬이 찰 때마다 자동으로 사용됩니다.","The hero will automatically use it upon charge.","スキルが満タンになるたびに、自動で発動します。"," 只要技能回复，就会自动使用。","\u00A0只要技能回复，就會自動使用。","Когда выполен навык, автоматично будет использоваться","Le héros utilisera automatiquement la compétence chargée.","Wenn die Fertigkeit aufgeladen wird, wird es automatisch gemacht."));
			Rows.Add(new MenuTextSheetRow("출전 영웅 선택","Heroes to Battle","戦場に出る英雄","选择出场英雄","選擇出場英雄","Выбор герои в битву","Héros pour le combat","Welche Helden sollen im Kampf teilnehmen. Wählen Sie aus!\n"));
			Rows.Add(new MenuTextSheetRow("영웅은 4명까지 선택 가능합니다.","You can select up to 4 heroes.","英雄は4人まで選択できます。","您只能选择4名英雄。","您只能選擇4名英雄。","Можно выбрать герои максимум 4","Vous pouvez sélectionner jusqu'à 4 héros.","Sie können maximal 4 Helden auswählen."));
			Rows.Add(new MenuTextSheetRow("영웅 정보","Hero Info.","英雄情報","英雄情报","英雄情報","Информация героев","Infos de l'Héros","Helden-Info"));
			Rows.Add(new MenuTextSheetRow("위 아래로 드래그 하세요.","Drag up and down to see more.","上下にドラッグして下さい。","请上下拖动。","請上下拖動。","Перетащите вверх и вниз","Faîtes glisser en haut et en bas.","Platzieren Sie nach oben und nach unten. "));
			// Index 79, the first of the five Tutorial_Item rows (79 to 83).
			Rows.Add(new MenuTextSheetRow("영웅 선택","Select Hero","英雄選択","选择英雄","選擇英雄","Выбор героев","Sélectionnez un Héros","Helden auswählen."));
			Rows.Add(new MenuTextSheetRow("아이템 리스트","Item List","アイテムリスト","物品列表","物品列表","Список методы","Liste des acticles","Item-Liste"));
			Rows.Add(new MenuTextSheetRow("아이템 슬랏","Item Slots","アイテムスロット","物品栏","物品欄","Слот методы","Emplacement des acticles","Item-Slot"));
			Rows.Add(new MenuTextSheetRow("매매를 원하는 아이템 슬랏을 탭 하세요. \n상점은 해당 카테고리의 아이템 리스트를 보여줍니다.","Tap an item slot to deal.\nThen, the store shows the category lists.","売買するアイテムスロットをタッチして下さい。\nでは、商店は該当カテゴリーのアイテムリストを示します。","点击一个物品栏后，\n商店中将会显示其类别的物品。","點擊一個物品欄後，\n商店中將會顯示其類別的物品。","Нажмите слот пункта, чтобы хотеть продать. И магазин показывает список пункта данного категорий","Appyuez sur l'emplacement d'un article. Ensuite, le magasin vous montre la liste des catégories.","Wählen Sie ein Item, das Sie austauschen möchten. Dann zeigt der Laden die Kategorie der Liste."));
			Rows.Add(new MenuTextSheetRow("장비를 장착하거나 바꿀 아이템 슬랏을 탭 하세요.","Tap an item slot to equip or change.","装備対象のアイテムスロットをタッチして下さい。","请点击一个需要装备或更换的物品栏。","請點擊一個需要裝備或更換的物品欄。","Нажмите слот метода, чтобы оборудовать или поменять","Appuyez sur l'emplacement d'un article pour l'équiper ou le changer.","Rüsten Sie ein Item aus oder drücken Sie ein anderes Item-Slot. "));
			// Index 84, the first of the three Tutorial_Upgrade rows (84 to 86).
			Rows.Add(new MenuTextSheetRow("스킬 슬랏","Skill Slots","スキルスロット","技能栏","技能欄","Слот навыки","Emplacements de compétence","Fertigkeit-Slot"));
			Rows.Add(new MenuTextSheetRow("액티브 스킬과 자동 스킬","Active and Auto Skills.","アクティブスキルと自動スキル","主动技能和自动技能","主動技能和自動技能","Активный навык и авто навык","Compétences actives et automatiques","Aktive Fertigkeit und automatisierte Fertigkeit"));
			Rows.Add(new MenuTextSheetRow("스킬 리스트","Skill List","スキルリスト","技能列表","技能列表","Список навыков","Liste des compétences","Fertigkeit-Liste"));
			// Index 87 (Tutorial_Challenge).
			Rows.Add(new MenuTextSheetRow("Stage1 의 Challenge 모드가 열렸습니다.\nChallenge 모드에서는 더 많은 금화와 경험치를 얻을 수 있습니다.","Stage 1 Challenge mode is now available. \nChallenge for more gold and Exp.","Stage1の挑戦モードが開かれました。挑戦モードでは、より多くのゴールドと経験値を得ることができます。","已经开启了第一阶段挑战模式。\n在挑战模式中可获得更多的黄金和经验。","已經開啟了第一階段挑戰模式。\n在挑戰模式中可獲得更多的黃金和經驗。","Открыто challenge режим у stage1. У challenge режима можно получить более золота и опыта.","Étape 1: le mode Challenge est maintenant disponible. Vous pouvez obtenir plus d'or et d'exp avec ce mode.","Herausforderungsmodus der Stufe 1 ist geöffnet. Beim Herausforderungsmodus bekommen Sie mehr Erfahrung und Gold. "));
			// Indices 88 to 91 (Battle, Title_Heroes, Paradox, Item). In the first three, the
			// Korean and English columns carry the same Latin-script word.
			Rows.Add(new MenuTextSheetRow("Battle","Battle","バトル","战斗","戰鬥","Битва","Combat","Kampf"));
			Rows.Add(new MenuTextSheetRow("Heroes","Heroes","ヒーローズ","英雄","英雄","Герои","Héros","Helden"));
			Rows.Add(new MenuTextSheetRow("Paradox","Paradox","パラドックス","悖论","悖論","Парадокс","Paradoxe","Paradox"));
			Rows.Add(new MenuTextSheetRow("아이템","Item","アイテム","物品","物品","Метод","Article","Item"));
			// Index 92 (Ending_Comment1), followed by Ending_Comment2 at 93.
			Rows.Add(new MenuTextSheetRow("스토리는 이것으로 끝이 났습니다. 플레이 해 주셔서 진심으로 감사드립니다. \n(게임 플레이는 계속 하실 수 있습니다.)","The story ends here. Thank you for playing. You can play as much as you want.","メインストーリーはここで終了です。プレイしていただきありがとうございます。では、好きなだけ無限にプレイを楽しんで下さい！","故事到此为止。真心感谢您对英雄悖论的关爱（您可继续游戏）。","故事到此為止。真心感謝您對英雄悖論的關愛（您可繼續遊戲）。","История заканчивается здесь. Спасибо за игру. (Можно продолжать играть)","L'histoire se termine ici . Merci d'avoir joué. (Vous pouvez jouer autant que vous le souhaitez.)","Die Story ist beendet. Vielen Dank fürs Spielen. Trotzdem können Sie so lange spielen, wie sie möchten."));
			Rows.Add(new MenuTextSheetRow("Presented by LanbeVan","Presented by LanbeVan","Presented by LanbeVan","Presented by LanbeVan","Presented by LanbeVan","Представлены LanbeVan.","Présenté par LanbeVan","Presented by MiriRo"));
			Rows.Add(new MenuTextSheetRow("새로운 영웅이 추가되었습니다.","New Hero(es) has joined.","新しい英雄が追加されました。","添加了新英雄","添加了新英雄","Добавлен новый герой","Un nouveau héros a été ajouté","Neuer Held"));
			Rows.Add(new MenuTextSheetRow("게임시작","Start","開始","游戏开始","遊戲開始","Начало игры","Commencer","Spiel beginnen"));
			Rows.Add(new MenuTextSheetRow("Arena가 열렸습니다. Arena 에서 승리를 많이 할수록 더 좋은 보상과 경험치를 얻을 수 있습니다.","Arena is open now. Join infinite battles for victory and rewards!","アリーナ(無限競技場)が開かれました。より多くの敵を倒せると、よりすごい報酬やExpが得られます。","开启了竞技场模式。竞技场模式中您的胜利越多，就可获得越多的奖励与经验值。","開啟了競技場模式。競技場模式中您的勝利越多，就可獲得越多的獎勵與經驗值。","Открыто Arena. В Arena чем больше побед сем больше компенсации и опыта","Arena est maintenant ouverte . Joignez-vous à des combats infinies pour plus de victoires et de récompenses.","Jetzt ist die Arena offen. Kämpfen Sie in der Arena und besiegen Sie die Gegner für die Belohnung und Erfahrung."));
			Rows.Add(new MenuTextSheetRow("끝 & 보상받기","Stop & Rewards","中止 & 報酬","中止 & 奖励","中止 & 獎勵","Стоп и получить награду","Stop & récompenses","Ende & Belohnung"));
			// Index 98 (HeroNonSelected_Comment1). The "1 ~ 4" range is text only.
			Rows.Add(new MenuTextSheetRow("영웅이 선택되지 않았습니다.\n1 ~ 4 명의 영웅을 선택해 주세요.","No Hero(es) selected.\nPlz, Select 1 ~ 4 hero(es).","英雄が選択されていません。1~4人の英雄を選択して下さい。","你还没有选择英雄。请选择1-4名英雄。","你還沒有選擇英雄。請選擇1-4名英雄。","Герои не выбраны. Выберите 1-4 героя","Aucun héros sélectionné. Séléctionnez de 1 à 4 héros","Keine Helden ausgewählt.\nBitte wählen Sie 1 bis 4 Helden aus."));
			// Indices 99 to 101 are the three retry messages.
			Rows.Add(new MenuTextSheetRow("재시도","Retry","再試行","重试","重試","Повторение","Réessayer","Wiederholen"));
			Rows.Add(new MenuTextSheetRow("다시 시도중..","Retrying..","再試行中......","重试中。。。","重試中。 。 。","Во время повторения","Nouvel essai","Wiederholen....."));
			Rows.Add(new MenuTextSheetRow("재시도 인증 실패..","Retry...verification failed..","認証に失敗しました。","重试验证失败。","重試驗證失敗。","Повторение.. Проверка не выполена","Réessayez… La vérification a échoué","Wiederholen... Verifizierung nicht gelungen.."));
			// Index 102 (Legal_Notice). The five-second delay it mentions is part of the text
			// only; nothing in this class acts on it.
			Rows.Add(new MenuTextSheetRow("정품 인증을 확인 하지 못하였습니다.\n만약 구매하셨다면, 구매하신 계정으로 구글 플레이에 로그인 후 다시 시도 해 주시길 바랍니다. \n5초후 게임은 자동으로 종료되고 구글 플레이로 연결됩니다.","Legal copy license is not found.\nIf you bought this game. Please, Log in to Google Play with the account you puchased the game with.\nIn 5 seconds, it will be redirected to Google Play.","ライセンス認証に失敗しました。\nお買い上げになった該当アカウントにてGooglePlayにログインし、再実行して下さい。5秒後、ゲームは自動に終了し、GooglePlayに移動します。","无法通过正品验证。\n已经购买的情况下，请用购买帐号登录google PLAY后重试。\n5秒后，游戏自动终止并连接到Google Play。","無法通過正品驗證。\n已經購買的情況下，請用購買帳號登錄google PLAY後重試。\n5秒後，遊戲自動終止並連接到Google Play。","Лицензия не выполнена. Если вы купили эту игру, входите в Google play с купленным акаунтом и попробуйте еще раз. Через 5 секунд игра завершатся автоматически и связывается в Google Play","Présenté par LanbeVan\nUn nouveau héros a été ajouté\nCommencer\nArena est maintenant ouverte . Joignez-vous à des combats infinies pour plus de victoires et de récompenses.\nStop & récompenses\nAucun héros sélectionné. Séléctionnez de 1 à 4 héros\nRéessayer\nNouvel essai\nRéessayez… La vérification a échoué","\"Lizenzschlüssel\" nicht erkennbar. Wenn Sie dieses Spiel von App-Store gekauft haben, loggen Sie bitte mit dem Account in der Google-Play-Store ein. Dann versuchen Sie es noch mal. Nach 5 Sekunden wird das Spiel automatisch beendet und mit dem Google-Play-Store verbunden."));
			Rows.Add(new MenuTextSheetRow("정품 인증이 필요합니다.\n정품 인증을 위해 Wifi 혹은 3G 를 연결해 주시길 바랍니다.","Your copy license is out of date.\nPlease, turn your Wifi or 3G on to evaluate the license to confirm your purchase.","ライセンス認証が必要です。\n認証のために、Wifiまたは3Gを繋いで下さい。","您需要正品验证。\n请连接WiFi或3G后，实行正品验证。","您需要正品驗證。\n請連接WiFi或3G後，實行正品驗證。","Нужно получить лицензию. Для подтверждения включите wifi или 3G.","Il faut confirmer votre certification. Activez votre WIFI ou votre 3G afin d'évaluer votre certification du produit authentique.","\"Lizenzschlüssel benötigt!\nBitte verbinden Sie für den Lizenzschlüssel entweder 3G oder WLAN.\""));
			Rows.Add(new MenuTextSheetRow("정품인증을 완료하였습니다.\n구매해 주셔서 진심으로 감사드립니다.","License Confirmed.\nThank you very much for your purchase!","ライセンス認証を完了しました。お買い上げいただき誠にありがとうございます。","已通过正品验证。\n非常感谢您购买我们的商品。","已通過正品驗證。\n非常感謝您購買我們的商品。","Завершена лицензия. Спасибо за покупок.","\"Certification vérifiée.\nMerci beaucoup pour votre achat!\"","\"Lizenzschlüssel bestätigt.\nVielen Dank für Ihren Kauf.\" "));
			// Indices 105 to 108 cover exiting the game and returning to the title screen.
			Rows.Add(new MenuTextSheetRow("게임종료","Exit Game","ゲーム終了","退出游戏","退出遊戲","Конец игры","Quitter","Spiel beenden."));
			Rows.Add(new MenuTextSheetRow("타이틀화면으로 돌아가시겠습니까?","Back to Title?","タイトルに戻りますか。","您要回到主页面吗？","您要回到主頁面嗎？","Вернетесь заглавие?","Retour à la première page?","Zurück zum Hauptmenü?"));
			Rows.Add(new MenuTextSheetRow("게임을 종료 하시겠습니까?","Exit Game?","ゲームを終了しますか。","您要退出游戏吗？","您要退出遊戲嗎？","Закончить игру?","Quitter le jeu ?","Spiel beenden?"));
			Rows.Add(new MenuTextSheetRow("타이틀로","To Title","タイトルへ","回到主页面","回到主頁面","В заглавие","A la première page","Zum Hauptmenü"));
			Rows.Add(new MenuTextSheetRow("메인스킬을 선택해 주십시오.","Select the main skill.","メインスキルを選択して下さい。","请选择主技能","請選擇主技能","Выберите главный навык","Sélectionnez la compétence principale.","Hauptfertigkeit auswählen."));
			Rows.Add(new MenuTextSheetRow("여기를 눌러서 메인스킬을 변경할 수 있습니다. ","You can change the main skill by tapping here.","ここをタッチしてメインスキルを変えられます。","点击这里修改主技能。","點擊這裡修改主技能。","Можно поменять главный навык чтобы нажимать здесь","Vous pouvez changer la compétence par cliquer ici.","Drücken Sie hier, um die Hauptfertigkeit zu wechseln.\n"));
			// Index 111 (Winter_Join).
			Rows.Add(new MenuTextSheetRow("방랑하던 Winter를 만났습니다. 방랑에 지친 Winter는 당신과 모험을 같이 하고 싶어합니다. 이제부터 Winter는 당신의 동료입니다.","You met “Winter” who was wandering over the world. He’s tired of it and wanted to join your party. Form now on, He is your party.","放浪人Winterに出会いました。放浪に疲れた彼は、あなたと一緒に冒険をしたがっています。これから、彼はあなたの仲間になりました。","你遇见了流浪的Winter。厌倦了流浪的Winter想与你一起冒险。从现在起Winter就是你的同伴。","你遇見了流浪的Winter。厭倦了流浪的Winter想與你一起冒險。從現在起Winter就是你的同伴。","Встречался с Winter, который бродяжничать. Он устал бродяжничать и хочет с вами. Теперь, Winter ваша коллега.","Vous rencontrez Winter vagabond. Il a envie de faire route avec vous car il est fatigué de vagabondage. Dès maintenant, Winter est votre ami.","Sie haben \"Winter\" getroffen, der in der Welt ohne bestimmtes  Ziel herumwanderte. Er hat die Nase voll! Er will nicht mehr alleine Wandern. Deshalb möchte er mit Ihnen zusammen reisen. Ab jetzt, ist er Ihr Freund."));
			Rows.Add(new MenuTextSheetRow("방어구 슬랏을 누르세요.","Tap Armor slot.","防御具スロットをタッチして下さい。","点击防具栏。","點擊防具欄。","Нажмите слот борни","Sélectionnez un emplacement d'armure.","Drücken Sie den Rüstung-Slot"));
			Rows.Add(new MenuTextSheetRow("아이템을 눌러 장착하세요.","Tap this item two times to equip it.","アイテムをタッチして装着して下さい。","点击物品即可装备。","點擊物品即可裝備。","Нажмите метод и оборудуете","Cliquez l'acticle à porter.","Drücken Sie diesen Item für Ausrüstung."));
			Rows.Add(new MenuTextSheetRow("\"인벤토리\" 버튼을 누르세요.","Tap \"Inventory\" Button","インベントリボタンを押して下さい。","点击“背包”按钮","點擊“背包”按鈕","Нажмите кнопку \"инвентарь\"","Tapez sur le bouton \"Inventaire\"","Drücke \"Inventar\""));
			// Index 115 (ChainMail), the last row, which leaves Rows.Count at 116, one row per
			// rowIds member.
			Rows.Add(new MenuTextSheetRow("체인 메일","Chain Mail","チェーンメール","链甲","鏈甲","Кольчуга","Mail de chaîne","Kettenpanzer"));
        }
        
        /// <summary>
        /// Reading this touches NestedMenuTextSheet.instance. That triggers the holder's type
        /// initializer a single time, so the table is built on first read and every later read
        /// returns the same object.
        /// </summary>
        public static MenuTextSheet Instance {
            get
            {
                return NestedMenuTextSheet.instance;
            }
        }
        
        /// <summary>
        /// Resolves a row from its id name. For example, "Gold" parses to rowIds.Gold (19) and
        /// returns Rows[19], while an unknown or wrongly cased name such as "gold" makes Enum.Parse
        /// throw ArgumentException and the method returns null.
        /// </summary>
        public IGoogleFuRow GetGenRow(string in_RowString) {
            // Stays null whenever the lookup throws one of the caught exceptions.
            IGoogleFuRow row = null;
            try
            {
                // Enum.Parse also accepts numeric strings. "5" gives the Heroes row, while "200"
                // parses to an undefined value and Rows[200] throws ArgumentOutOfRangeException.
                // Because that exception derives from ArgumentException, it is caught and the
                // method returns null.
                row = (IGoogleFuRow)Rows[ (int)Enum.Parse(typeof(rowIds), in_RowString) ];
            } catch (ArgumentException ) {
            }
            return row;
        }
        /// <summary>
        /// Skips parsing entirely: the id's integer value is the list index, so rowIds.Menu_Cancel
        /// (1) returns Rows[1].
        /// </summary>
        public IGoogleFuRow GetGenRow(rowIds in_RowID) {
            IGoogleFuRow row = null;
            try
            {
                // The cast to IGoogleFuRow is how a MenuTextSheetRow is handed back through the
                // generic row type.
                row = (IGoogleFuRow)Rows[(int)in_RowID];
            } catch (System.Collections.Generic.KeyNotFoundException ) {
            }
            return row;
        }
        /// <summary>
        /// Same index lookup as GetGenRow(rowIds), but it returns the concrete row type, so callers
        /// need no cast.
        /// </summary>
        public MenuTextSheetRow GetRow(rowIds in_RowID) {
            MenuTextSheetRow row = null;
            try
            {
                // The row object returned is the one held in Rows, so the caller and the table
                // refer to the same object.
                row = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
            }
            return row;
        }
        /// <summary>
        /// Same name-to-id path as GetGenRow(string), but it returns the concrete row type.
        /// </summary>
        public MenuTextSheetRow GetRow(string in_RowString)
        {
            MenuTextSheetRow row = null;
            try
            {
                // A null name makes Enum.Parse throw ArgumentNullException, which derives from
                // ArgumentException. It is therefore caught below, and the method returns null.
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
            }
            return row;
        }
        
        /// <summary>
        /// Private holder whose only job is to own the single instance, so the table is built when
        /// Instance is first read rather than when MenuTextSheet's own type is first touched.
        /// </summary>
        private class NestedMenuTextSheet
        {
            /// <summary>
            /// Declaring a static constructor, even an empty one, keeps the runtime from marking
            /// the holder beforefieldinit. The instance initializer then runs at the first access
            /// to the holder's field, not at an earlier point the runtime may choose. Removing it
            /// could build the table sooner.
            /// </summary>
            static NestedMenuTextSheet()
            {
            }
            
            /// <summary>
            /// The runtime runs this static initializer once, so the private constructor executes a
            /// single time and its rows are added once.
            /// </summary>
            internal static readonly MenuTextSheet instance = new MenuTextSheet();
        }

        /// <summary>
        /// Lists the rowIds member names in declaration order, so rowNames[i] is the name of the id
        /// whose value is i; Menu_OK sits at 0, for example. It is kept separately from the enum,
        /// so adding an id means appending its name here as well.
        /// </summary>
        public string[] rowNames = { "Menu_OK","Menu_Cancel","Menu_Notice","StartScene_ChooseSave","StartScene_DeleteSave","Heroes","Inventory","Upgrade","NewHeros","SelectHero","Buy","Sell","Shop1_Name","Shop2_Name","Shop3_Name","Shop_BuyFor","Shop_SellFor","Price","Upgrade_SureToUpgrade","Gold","Shop_Shop","Shop_BuyOrSell","Shop_NotEnoughMoney","Shop_NotEnoughSkillPoint","Selecthero_Default","Inventory_Default","Inventory_Equip","BuyItem","SellItem","Shop_Default","Upgrade_Default","BattleType","Shop_Store","Shop1_Comment1","Shop1_Comment2","Shop1_Comment3","Shop1_Comment4","Shop1_Comment5","Shop1_Comment6","Shop2_Comment1","Shop2_Comment2","Shop2_Comment3","Shop2_Comment4","Shop2_Comment5","Shop2_Comment6","Shop3_Comment1","Shop3_Comment2","Shop3_Comment3","Shop3_Comment4","Shop3_Comment5","Shop3_Comment6","Skills","Reset","Reset_Comment1","SkillPoint","Pause","Retreat","Resume","MissonFailed","MissonClear","Loot","Skip","Reward","Enemies","ToBattle","Help_Comment1","Help_Comment2","Help_Comment3","Help_Comment4","Spot","EventSpot","Tutorial_HeroSelect1","Tutorial_HeroSelect2","Tutorial_HeroSelect3","Tutorial_HeroSelect4","Tutorial_HeroSelect5","Tutorial_HeroSelect6","Tutorial_HeroSelect7","Tutorial_HeroSelect8","Tutorial_Item1","Tutorial_Item2","Tutorial_Item3","Tutorial_Item4","Tutorial_Item5","Tutorial_Upgrade1","Tutorial_Upgrade2","Tutorial_Upgrade3","Tutorial_Challenge","Battle","Title_Heroes","Paradox","Item","Ending_Comment1","Ending_Comment2","NewHero_Joined","Title_Start","Arena_Opened","Stop_Rewards","HeroNonSelected_Comment1","Retry","Retrying","RetryFailed","Legal_Notice","License_OutDate","License_Confirmed","ExitGame","BackToTitle","AskGameExit","ToTitle","SelectMainSkill","MainSkill_Tutorial","Winter_Join","SelectArmorSlot","EquipItem","Help_Comment5","ChainMail" }; 
        /// <summary>
        /// Filled only by the constructor in this class, yet public and mutable. Any insert,
        /// removal or reorder from outside shifts the indices that the rowIds values rely on, so
        /// every lookup after the change point would return a different row.
        /// </summary>
        public System.Collections.Generic.List<MenuTextSheetRow> Rows = new System.Collections.Generic.List<MenuTextSheetRow>();
    }
}
