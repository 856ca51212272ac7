/*
 * Builds a fixed in-memory table of 65 character rows, 12 whose rowIds names start with Player_
 * and 53 with Enemy_, and serves it through one lazily created instance. The private constructor
 * appends one CharacterSheetRow per entry in a set order, and that order is the only link between
 * a row and its key: the rowIds enum takes implicit values 0 to 64, and rowNames lists the same
 * names in the same sequence. Lookups turn a rowIds value, or a string parsed into one, into an
 * int and index Rows with it. GetGenRow hands the row back as IGoogleFuRow and GetRow as the
 * concrete CharacterSheetRow. All four read the Rows list of the shared instance, so callers reach
 * them through Instance.
 */
namespace GoogleFu{
using System.Collections.Generic;



	/// <summary>
	/// Sealed, and its only constructor is private, so code outside the class can get a table only
	/// through Instance.
	/// </summary>
	public sealed class CharacterSheet : IGoogleFuDB {	
		/// <summary>
		/// Holds the rowIds member names as strings, in the same order as the enum and as the
		/// constructor's Add calls, so rowNames[i] is the key of Rows[i]. For example, rowNames[16]
		/// is "Enemy_Rat" and Rows[16] is the Rat row. It has 65 entries, one per row.
		/// </summary>
		public string[] rowNames = new string[] {"Player_KnightHero", "Player_Paladin", "Player_CursedKnight", "Player_Spartan", "Player_Ranger", "Player_IceWizard", "Player_FireMage", "Player_MysteriousMage", "Player_DarkMage", "Player_Cleric", "Player_BotanicalWitch", "Player_EasternMaster", "Enemy_TutorialGoblin", "Enemy_GoblinMelee", "Enemy_GoblinMelee1", "Enemy_GoblinBomb", "Enemy_Rat", "Enemy_OgreBossMon1", "Enemy_Melee1", "Enemy_Archer1", "Enemy_Melee2", "Enemy_MonarchBoss1", "Enemy_GoblinMelee2", "Enemy_GoblinBomb1", "Enemy_Bat1", "Enemy_Wolf1", "Enemy_Mushroom", "Enemy_PumpkinBomb", "Enemy_Cat", "Enemy_WitchBossMon2", "Enemy_Bat2", "Enemy_Wolf2", "Enemy_Scarescrow", "Enemy_Shamon1", "Enemy_ShamonHealer", "Enemy_WildMan", "Enemy_GiantWolfBossMon", "Enemy_TreeNymph_BL", "Enemy_TreeNymph_GL", "Enemy_TreeBombBoss", "Enemy_DarkMageExtra", "Enemy_CursedKnightExtra", "Enemy_DarkMage", "Enemy_CursedKnight", "Enemy_WizardBoss2", "Enemy_Melee3", "Enemy_Excutor1", "Enemy_Archer2", "Enemy_Priestess1", "Enemy_Shamon2", "Enemy_KnightBossMon3", "Enemy_WhiteKnightBossMon3", "Enemy_Melee4", "Enemy_Excutor2", "Enemy_Archer3", "Enemy_Priestess2", "Enemy_Shamon3", "Enemy_GoldKnightBossMon3", "Enemy_AnubisBoss3", "Enemy_Devil", "Enemy_Succubus", "Enemy_EyeBall_GR", "Enemy_EyeBall_Red", "Enemy_Mummy", "Enemy_GodBoss"};
		/// <summary>
		/// Filled once by the constructor and indexed by position only; nothing here searches it by
		/// display name or by a row's first value. Adding, removing or reordering an entry moves
		/// every later row away from its rowIds value and its rowNames entry, so all three must
		/// change together.
		/// </summary>
		public List<CharacterSheetRow> Rows = new List<CharacterSheetRow>();


		/// <summary>
		/// Runs once, from NestedCharacterSheet's static field initializer. Each call passes 29
		/// strings, and the numbers and flags are text at this point too. The Add order fixes the
		/// index: the first call becomes Rows[0] for rowIds.Player_KnightHero, and the last becomes
		/// Rows[64] for rowIds.Enemy_GodBoss.
		/// </summary>
		private CharacterSheet(){
			// Index 0, rowIds.Player_KnightHero. The player rows share one argument layout: a
			// string id "0" to "11" that equals the index, a display name, a "TRUE" or "FALSE"
			// flag, four category words, eight description texts (Korean, English, Japanese,
			// simplified Chinese, traditional Chinese, Russian, French, German), then 14 trailing
			// values.
			Rows.Add(new CharacterSheetRow("0","Lugh (Knight)","TRUE","knight","sword","heavy","all"," Lugh는 균형잡힌 전사형 캐릭터로 무거운 갑옷과 칼을 사용한다. 본래 기사가문 출신이지만 긴 사연이 있어 숲에서 혼자 살아왔다. 그러던 어느날, 영주의 폭정이 계기가 되어 긴 여정을 떠나게 된다.","He is a well-rounded physical combatant, and can make use of heavy armor and sword. He was born into the Knight family, but for some reason, has been living alone in the woods. One day, he began a long journey due to the tyranny of the lord.","ルはバランスの良い戦士系キャラクターで、重い鎧と武器を用いる。元々、騎士家門の身分であるが、事情があり、森の中で一人暮らしをしていた。ある日、領主の暴政がきっかけとなり、長い旅を始める。","Lugh是一名均衡性很强的战士。使用重型的盔甲和剑。原本是骑士家族出身，但因种种原因，一直在森林中独居。直到有一天，由领主的保证为契机，开始了漫长的旅程。","Lugh是一名均衡性很強的戰士。使用重型的盔甲和劍。原本是騎士家族出身，但因種種原因，一直在森林中獨居。直到有一天，由領主的保證為契機，開始了漫長的旅程。","Lugh - персонаж бойцы, использует тяжелую кольчугу и меч. Искони, он по происхождению бойцу, из-за обстоятельства он жил в лесу один. Однажды, по поводу тирании феодала он отправлялся в путь.","Lugh est un combatant avec une bonne consistance physique et qui peut porter des armures et armes lourdes. Il est né dans une famille de chevaliers mais il a vécu seul pour certaines raisons. Un jour, il commença son voyage à cause de la tyrannie du monarque.","Lugh ist ein gut ausgeglichener Kämpfer und kann schwere Rüstung benutzen, gut im Schwertkampf. Eigentlich stammte er aus der Ritterfamilie aber aus unbekannten Gründen wohnte er allein im Wald. Eines Tages fing er lange Reise wegen der Gewaltherrschaft des Monarchs an.","1.3","300","10","0","1","1","10","1","0","FALSE","0","0.1","0.1","0"));
			// Index 1, rowIds.Player_Paladin. Its trailing values differ from index 0 only in the
			// sixth one, "2" against "1", and its category words differ only in the class word.
			Rows.Add(new CharacterSheetRow("1","Edan (Paladin)","TRUE","paladin","sword","heavy","all"," Edan은 성기사이자 지원형 탱커 캐릭터이다. 그는 신성한 힘을 갖고 있어, 팀을 지원하거나 치료할 수 있다. 그는 Farmvill 사람들을 도우며 살고 있었으나, 악에 맞서 싸우기 위해 Lugh와 협력하게 된다.","He is a holy knight and also the support tank. As he is imbued with godly powers, he can support or heal the team. He had been living in Farmvill to help villagers, but decided to join Lugh to fight against evil.","エダンは聖騎士で、支援系キャラクターである。彼は聖なる力を持ち、パーティを支援したり、治療することができる。彼は村の人々を助けながら生きていたが、悪に立ち向かい、戦うためにルと協力する。","Edan是一名圣骑士，也是支援型坦克角色。他拥有神圣的力量，可以支援或治愈队员。他一直在帮助着Farmvill的村民，之后为与恶势力做斗争，加入了Lugh一行。","Edan是一名聖騎士，也是支援型坦克角色。他擁有神聖的力量，可以支援或治愈隊員。他一直在幫助著Farmvill的村民，之後為與惡勢力做鬥爭，加入了Lugh一行。","Edan - персонаж святого рыцаря, он поддерживает коллегу. У него есть святая сила, можно поддерживать команду и лечить. Он жил и помог жителями farmvill, но для бороться с злом сотрудничать с Lugh.","Edan est un chevalien sain ainsi que le réservoir de soutien. Il a le don de soutenir l'équipe et de la guérir. Il a vécu en aidant les gens de Farmill, mais il a décidé de joindre Lugh pour combattre le mal.","Edan ist ein heiliger Ritter und kämpft in vorderster Linie. Er hat heilige Kraft. Deswegen kann er seine Mannschaft heilen. Er lebte in Farmvill und half den Dorfbewohner, aber jetzt ist er mit Lugh unterwegs, um gegen das Böse zu kämpfen.","1.3","300","10","0","1","2","10","1","0","FALSE","0","0.1","0.1","0"));
			Rows.Add(new CharacterSheetRow("2","Durahan (Death Knight)","TRUE","knight","sword","heavy","all"," Durahan은 헬멧에 갇힌 어둠의 혼령이다. 그는 신비한 마법으로 자신의 몸을 만들었다. 그렇기에 그는 일반 기사들보다는 방어력이 낮으나, 그 대신 적의 생명력을 흡수하는 데에 특화되어 있다. 언젠가 영혼이 해방되길 꿈꾸고 있다.","He is a darkened soul and trapped in his helm. He made his body with arcane magic, therefore, he is physically weaker than knights. Instead, he is specialized in life-leech, so he expects to one day free his soul.","デュラハンはヘルメットに閉じ込められた闇の魂である。彼は神秘な魔法で自分の体を作り上げた。その故、彼は一般的な騎士よりは防御力が低いが、その代わり、敵の生命力を吸収することに特化している。何れ、魂が解放されることを望んでいる。"," Durahan是被困在头盔中的黑暗灵魂。他使用神秘的魔法塑造了自己的身体。因此他的防御力比一般的骑士要弱，相反他擅长于吸收生命力。并且，希望有一天能释放自己的灵魂。","\u00A0Durahan是被困在頭盔中的黑暗靈魂。他使\u200B\u200B用神秘的魔法塑造了自己的身體。因此他的防禦力比一般的騎士要弱，相反他擅長於吸收生命力。並且，希望有一天能釋放自己的靈魂。","Durahan - дух тьма, который находится в шлеме. Он делал свое тело, используя мистической магией. Поэтому у него низкая оборонная мощь, но его специальная функция- кража жизни врага. Он желает освобождать дух когда нибудь.","Durahan est un esprit enfermé dans un casque. Il a fait son corps avec une magie mystérieuse, donc il est physiquement plus faible que les chevaliers. Ainsi, il est spécialisé dans l'absorption de la vitalité des ennemis, donc il rêve d'un jour se libérer.","Durahan ist ein dunkler Geist, der im Helm versiegelt ist. Er hat sein Körper mit dem geheimnisvollen Zauber erschaffen. Deswegen ist er körperlich schwächer als normale Ritter, aber er kann die Lebensenergie von den Feinde absorbieren. Er träumt von der Freiheit seiner Seele.","1.3","270","13","0","1","3","10","1","0","FALSE","0","0.1","0.1","0"));
			// Index 3, rowIds.Player_Spartan. The Korean text keeps its trailing space, and, as in
			// most player rows, its leading space, exactly as written.
			Rows.Add(new CharacterSheetRow("3","Leon (Spartan)","TRUE","spartan","spear","light","all"," Leon은 전투에 능하며 엄격히 훈련된 전사이다. 그는 항상 창과 가벼운 갑옷을 사용한다. 스파르탄 군대에 속해 있었으나, 사연이 있어 규율을 어기고 Farmvill로 도망쳤다는 소문이 있다. ","He is skilled in combat and is a strictly trained warrior. He always uses spears and wears light armor. It is rumored that he once belonged to the Spartan army, but for some reason, broke their rules, and escaped to Farmvill.","レオンは厳しく訓練された戦士である。彼はいつも槍と軽い鎧を用いる。かつてスパルタンの軍隊に属していたが、事情があり、規律を破り、村に逃げたという噂がある。"," Leon是一名能征善战，并得到严格训练的战士。常使用矛与轻甲。传闻说，之前隶属斯巴达军队，但因种种原因，违反了纪律逃亡到Farmvill。","\u00A0Leon是一名能征善戰，並得到嚴格訓練的戰士。常使用矛與輕甲。傳聞說，之前隸屬斯巴達軍隊，但因種種原因，違反了紀律逃亡到Farmvill。","Leon - умело битву и строго тренирован боец. Он всегда использует копье и легкую кольчугу. Он служил в армии \"Спартан\", но есть слух, что из-за обстоятельства нарушил дисциплину и побегал в Farmvill.","Leon est doué au combat et n'est qu'un guerrier entraîné. Il porte toujours une lance et des armures légères. Il y a une rumeur qui dit qu'il était dans l'armée Spartiate mais que pour une raison inconnue, il a enfreint les règles et s'est enfui à Farmvill.","Leon ist geschickt beim Kampf und ein gut disziplinierter Kämpfer. Er benutzt immer einen Speer und trägt  leichte Rüstung. Er gehörte eigentlich zu der Armee von Spartan, aber aus irgendeinem Grund hat er diese verlassen. Danach sollte er nach Farmvill geflüchtet sein.","1.2","250","15","0","1","2","10","1","0","FALSE","0","0.1","0.1","0"));
			// Index 4, rowIds.Player_Ranger, and the first row whose third argument is "FALSE".
			// Indices 0 to 3 and 11 pass "TRUE" there; every other player row passes "FALSE".
			Rows.Add(new CharacterSheetRow("4","Robin (Ranger)","FALSE","ranger","bow","light","all"," Robin은 현명하고 솜씨좋은 숲사람이다. 그는 활을 사용하며, 재빨리 움직이기 위해 가벼운 갑옷을 선호한다. 숲 속에서 평화로운 나날을 보내고 있었으나, 이웃 Lugh의 분노에 공감해 떠나게 된다.","He is a wise and skilled woodsman. He uses bows and prefers light armor for fast movement. So far he has lived peacefully in the woods. But one day he became sympathetic to the anger of his neighbor Lugh, and joined his journey.","ロビンは賢明で手際よい森の人である。彼は弓を使い、素早く動くために、軽い鎧を着用する。森の中で平和に恵まれた日々を送っていたが、隣りに住んでいるルの怒りに共感し、旅立つことになる。"," Robin是一名贤明又有能力的猎人。使用弓箭，为了快速移动偏爱轻甲。虽然，在森林里过着与世无争的日子，但因与Lugh的愤怒产生了共鸣，而开始了旅程。","\u00A0Robin是一名賢明又有能力的獵人。使用弓箭，為了快速移動偏愛輕甲。雖然，在森林裡過著與世無爭的日子，但因與Lugh的憤怒產生了共鳴，而開始了旅程。","Robin - умный и искусный лесной человек. Он использует лук, предпочитает легкую кольчугу для быстрого движения. В лесу прожил спокойно, сочувствовал Lugh, отправлял в путь.","Robin est un homme sage et habile, qui vit dans la forêt. Il porte un arc et préfère les armes légères pour courir. Il a vécu en paix. Mais un jour, il est devenu compatissant de la colère de son voisin de Lugh et l'a rejoint dans son aventure.","Robin ist klug und ein geschickter Waldmensch. Er benutzt Bogen und bevorzugt leichte Rüstung, um sich schnell zu bewegen. Er hatte ein ruhiges Leben im Wald, aber er wurde von der Lugh's Wut überzeugt. Deshalb nimmt er an der Lugh's Reise teil.","1.6","160","19","0","1.1","1","5","1","0","FALSE","0","0.1","0.1","0"));
			// Index 5, rowIds.Player_IceWizard. Indices 5 to 8 and 10 share the category words
			// mage, staff, robe and all.
			Rows.Add(new CharacterSheetRow("5","Lian (Ice Wizard)","FALSE","mage","staff","robe","all"," Lian은 마법학교에서도 우등생이며 매일 마법을 연습하고 있다. 보통 그는 지원 혹은 방어 마법을 선호하지만, 그가 정말 화가 날 때면, 강력한 얼음 마법을 시전한다. 친구인 Fila를 따라 Lugh와 협력했다.","He is a genius student in his magic class, and practices spellcasting everyday. Usually, he prefers supportive and defensive magic, but, if he is really upset, he casts powerful ice magic spells. He joined Lugh with his friend Fila.","リアンは魔法学校で優等生であり、毎日魔法の練習をしている。普通、彼は支援又は防御の魔法を使うが、彼が真面目に怒る時には、強力なアイス魔法を使う。友達のフィラと一緒にルと協力した。"," Lian是一名魔法学校的优等生，每天练习着魔法。一般偏爱支援型或防御型魔法，但若真生气时，会施放强大的冰魔法。将会与朋友Fila一起配合Lugh。","\u00A0Lian是一名魔法學校的優等生，每天練習著魔法。一般偏愛支援型或防禦型魔法，但若真生氣時，會施放強大的冰魔法。將會與朋友Fila一起配合Lugh。","Lian - отличник в магическим школе и каждый день тренирует магию. Обычно он предпочитает поддерживающую или защитную магию, но если будет гневным, использует мощную ледовую магию. Сотрудничал с Lugh вместе с Fila.","Lian est un excellent élève qui s'entraîne à la magie. Il préfère la magie de support et défensive, mais s'il est vraiment énervé, il utilise la puissante magie de la glace. Il a rejoint Lugh avec son amie Fila.","Lian ist guter Schüler in der Zauberschule und übt jeden Tag seine Zauberfähigkeit aus. Normalerweise bevorzugt er Abwehrzauber oder Unterstützungszauber, aber wenn er wirklich sauer ist, zaubert er starke Eismagie. Er reist zusammen mit seinem Freund \"Fila\" und hilft Lugh. ","1.6","170","18","0","1","1","5","2","0","FALSE","0","0.1","0.1","0"));
			// Index 6, rowIds.Player_FireMage, matched to its enum member only by position; the
			// display name is stored exactly as written.
			Rows.Add(new CharacterSheetRow("6","Fila (Fire Soceress)","FALSE","mage","staff","robe","all"," Fila는 가장 포악한 마법사로 잘 알려져 있다. 그녀는 화날 때 마다 자제력을 잃고 비처럼 공격을 쏟아붓는다. 한편, 그녀에게는 이상한 목소리로 말을 거는 마법의 모자가 있는데, 그 모자가 Lugh를 따라가도록 그녀를 설득시켰다.","She is well known as the most offensive spellcaster. Whenever she gets mad, she loses her control and casts spells like fire rain. She has an enchanted hat talking to her in weird voice, and it was the hat that made her join Lugh.","フィラは一番暴力的な魔法師で良く知られている。彼女はいつも怒るとき、理性を失い、雨のように魔法を使いまくる。一方、彼女には変な声で口をきく魔法の帽子があるが、あれが彼女を説得し、ルに協力させた。"," Fila以最残暴的魔法师而出名。每当她生气时，总会失去理智，像火雨一般进行攻击。另外，她身边有一个用怪异的声音和她说话的魔法帽子。是那帽子说服她使她加入了Lugh的旅程。","\u00A0Fila以最殘暴的魔法師而出名。每當她生氣時，總會失去理智，像火雨一般進行攻擊。另外，她身邊有一個用怪異的聲音和她說話的魔法帽子。是那帽子說服她使她加入了Lugh的旅程。","Fila - стала известной самой жесткой ведьмой. Когда сердится, выходит из себя и засыпает атаками как дождь. Одна сторона, у нее есть магическая шапка, которая говорит странным голосом. Эта шапка убеждала ее в том, что следовать за Lugh.","Fila est connue comme étant la plus violente des sorcières. A chaque fois qu'elle s'énerve, elle perd le contrôle et attaque sans pitié. Elle a un chapeau qui lui parle avec une voix étrange, et c'est lui qui l'a convaincue de rejoindre Lugh.","Fila ist bekannt als die agressiveste Zauberin. Wenn sie wütend ist, verliert sie ihre Selbstkontrolle, und dann greift sie wie Regenschauer an. Sie hat ein verzauberten Hut, der mit komischer Stimme ihr ständig anspricht. Der Hut hat sie überzeugt, dass sie mit Lugh zusammen reisen soll.","1.6","150","20","0","1","1","5","2","0","FALSE","0","0.1","0.1","0"));
			// Index 7, rowIds.Player_MysteriousMage. Its thirteenth trailing value is "0.15",
			// where every other player row passes "0.1".
			Rows.Add(new CharacterSheetRow("7","Xerom (Mysterious Mage)","FALSE","mage","staff","robe","all"," Xerom은 소위 말하는 타고난 천재지만 괴짜이기도 하다. 그의 마법 대부분은 매우 괴팍하며 그 힘이 어디서 오는지 아무도 알지 못한다. 그는 그냥 Lugh를 따라나섰으나, 무서운 몬스터들과 마주치길 내심 기대하고 있다.","He is a so-called “inborn prodigy,” but also a geek. Most of his spells are quite strange, and nobody knows where the source of his magical power is. He joined Lugh for no reason, but he secretly wants to see some scary monsters.","ゼロムは所謂、生まれ付きの天才だが、変わった人でもある。彼の魔法はほぼ怪異で、その力の源泉がどこなのかを誰も知らない。彼はなんとなくルに付いて行ったが、内心、怖いモンスターと出会うことを期待している。"," Xerom就是大家所说的“天生神童”，但也是一个怪胎。他的大部分魔法都很乖戾。谁也不知道他的神奇力量之源。他毫无理由的加入了Lugh旅程。只耐心地等待能与可怕的怪物相遇。","\u00A0Xerom就是大家所說的“天生神童”，但也是一個怪胎。他的大部分魔法都很乖戾。誰也不知道他的神奇力量之源。他毫無理由的加入了Lugh旅程。只耐心地等待能與可怕的怪物相遇。","Xerom - врожденный гений, но одновременно странный человек. Его магия обычно привередливая и горячая и ни кто не знает откуда его сила. Он только следовал за Lugh, надеятся в душе налетать на страшного монстра.","Xerom est un \"génie inné\" mais également excentrique. La majorité de ses sors sont assez étranges, mais personne ne sait d'où proviennent ses pouvoirs magiques. Il a rejoint Lugh sans raison, mais il a secrètement envie de voir plus de monstres effrayants.","Xerom ist sozusagen ein Genie, aber gleichzeitig auch ein seltsamer Kerl. Die meisten Zauber von ihm sind ungewöhnlich, und keiner weiß genau, wo er seine magische Kräfte herkommen. Er ist einfach mit Lugh zusammen, hofft auf die Begegnung mit den unheimlichen Monster.","1.6","160","19","0","1","1","5","2","0","FALSE","0","0.1","0.15","0"));
			// Index 8, rowIds.Player_DarkMage. Its sixth trailing value is "3", shared with
			// indices 2 and 11.
			Rows.Add(new CharacterSheetRow("8","Anoop (Dark Mage)","FALSE","mage","staff","robe","all"," 그는 흑마법사이며, 그의 힘은 어둠으로부터 나온다. 또한, 무서운 생명체들을 소환할 수 있고 때때로 적의 생명력을 흡수한다. 그는 피에 굶주린 자신의 본능에 따라 Lugh와 협력한다.","He is a sinister spellcaster, and his power is based in darkness. He can summon dreadful creatures from the dark, and sometimes leeches victims. He joined Lugh only because of his bloodthirsty nature.","彼は黒魔法師で、その力は闇から出る。彼は怖い生命体を呼び出すことができ、時々、敵の生命力を吸収する。彼は血に飢え、自分の本能に従い、ルに協力する。","他是一名黑魔法师，他的力量来源于黑暗。并且可以召唤可怕的生物，随时随地吸收敌人的生命力。随着自己的嗜血本能与Lugh展开合作。","他是一名黑魔法師，他的力量來源於黑暗。並且可以召喚可怕的生物，隨時隨地吸收敵人的生命力。隨著自己的嗜血本能與Lugh展開合作。","Он черный маг, он набирается сил от темноты. И можно вызвать страшное живое существо, иногда забирает жизни врага. Он при инстинкт голода крови, сотрудничал с Lugh.","Il est un sorcier maléfique et sa force vient des ténèbres. Il est capable d'appeler des créatures effrayantes des ténèbres, et quelque fois il absorbe la vitalité des ennemis. Il a rejoint Lugh seulement parce qu'il a une nature sanguinaire.","Er ist schwarzer Magier und seine magische Kräfte stammen aus der Dunkelheit. Außerdem kann er unheimliche Lebewesen herbeirufen. Ab und zu absorbiert er die Lebensenergie von Feinden. um seinen Blutdurst zu stillen, beteiligt er sich an der Reise mit Lugh.  ","1.6","150","20","0","1","3","5","2","0","FALSE","0","0.1","0.1","0"));
			// Index 9, rowIds.Player_Cleric, the only player row whose class word is cleric.
			Rows.Add(new CharacterSheetRow("9","Lael (Cleric)","FALSE","cleric","staff","robe","all"," Lael은 힐러로서, 신으로부터 부여받은 마법의 힘을 갖고 있다. 그녀는 팔라딘인 Edan과 함께 Farmvill에 살고 있었으나, 갑작스러운 고블린의 습격으로 그와 헤어지고 Lugh를 만나게 된다.","She is a healer, who has magical abilities granted by the gods. She had been living in Farmvill with Edan, the paladin, but they were separated by a sudden attack of the Goblin, and she happened to meet Lugh.","ラエルはクレリックで、神から与えられた魔法の力を持っている。彼女は聖騎士のエダンと一緒に村で住んでいたが、突然、モンスター達に襲撃され、彼と別れ、ルに会うことになる。"," Lael是一名牧师。拥有神授予的魔法能力。她一直与Farmvill人-Edan(圣骑士)生活在一起。但因突然袭击的哥布林而分开，之后碰巧遇到Lugh。","\u00A0Lael是一名牧師。擁有神授予的魔法能力。她一直與Farmvill人-Edan(聖騎士)生活在一起。但因突然襲擊的哥布林而分開，之後碰巧遇到Lugh。","Lael - целитель, имеет силу мага от бога. Она жила в Farmvill с Edan, но из-за неожиданного нападения разлучилась с ним и виделась с Lugh.","Lael est une guérisseuse qui a reçu ses pouvoirs des dieux. Elle a vécu avec Edan, le paladin, à Farmvill, mais ils ont été séparés par l'attaque des gobelins, et elle a rencontré Lugh.","Leal ist eine Heilerin, die göttliche Kraft der Magie hat. Sie wohnte mit Edan in Farmvill zusammen, aber wegen des plötzlichen Angriffs der Kobolde wurden Sie getrennt und Leal hat Lugh getroffen.","1.8","170","20","0","1","1","5","2","0","FALSE","0","0.1","0.1","0"));
			// Index 10, rowIds.Player_BotanicalWitch. The string id "10" equals the index, as in
			// every player row, but no lookup here reads it.
			Rows.Add(new CharacterSheetRow("10","Clover (Botanical Witch)","FALSE","mage","staff","robe","all"," Clover는 원래 부잣집 아가씨로 넓은 정원에서 꽃을 가꾸며 노래부르는 것을 좋아했다. 어느날, 그녀는 정원에서 수상한 식물을 발견하게 된다. 그 가여운 식물은 그녀에게 숨겨진 자연의 에너지를 사용법에 대해 알려주었다. ","She was born into a noble family, loved gardening and singing. One day, she found strange plants in her garden. the plants taught her how to use the hidden energy of nature.","彼女は貴族の家に生まれ、ガーデニングと歌を愛した。ある日、彼女は彼女の庭で奇妙な植物を発見した。あの植物は、隠された自然の力を使用する秘密な方法を彼女に教えてくれた。","Clover原是一家贵族家庭的小姐，喜欢在宽敞的庭院，养花唱歌。直到有一天，她在庭院发现了奇怪的植物。植物教会她使用自然能量的方法。","Clover原是一家貴族家庭的小姐，喜歡在寬敞的庭院，養花唱歌。直到有一天，她在庭院發現了奇怪的植物。植物教會她使用自然能量的方法。","Clover - девушка дома богача, любит выращивать цветы и петь. Однажды, она видела подозрительное растение. Это растение давало знать ей способ использования скрытой природной энергией.","Clover est née dans une famille riche. Elle aime faire du jardinage et chanter. Un jour, elle a trouvé une plante mystérieuse dans son jardin. Cette plante lui a éxpliqué comment utiliser le pouvoir de la nature.","Clover kommt eigentlich aus einer reichen Familie und mochte Blumenpflege im Garten und singen. Eines Tages hat sie eine seltsame Pflanze im Garten gefunden. Diese Pflanze hat ihr gelehrt, wie man die geheimnisvolle Naturenergie benutzen kann. ","1.7","170","20","0","1","1","5","2","0","FALSE","0","0.1","0.1","0"));
			// Index 11, rowIds.Player_EasternMaster, and the last player row. The next Add starts
			// the enemies at index 12, so inserting a player here would shift every Enemy_ mapping
			// by one.
			Rows.Add(new CharacterSheetRow("11","Winter (Eastern Master)","TRUE","master","bong","light","all"," Winter는 어느 추운 겨울날 고려에서 태어났다. 무협소설을 탐독하던 그는 명나라로 가서 신비한 무술을 익혀 무림고수가 되었으나, 부작용으로 얼굴이 백곰같이 변했다. '왜 판다가 아닐까?' 라는 의문을 품고 있다. ","A cold winter day, he was born in Goryeo. He devoured novels on martial arts, and learned mysterious martial arts in Ming. But, as a side effect, his face turned like an ice bear's. He's always wondering : 'Why not Panda?\"","彼はある寒い日、コリアで生まれた。武侠小説を貪り読み、明に行き、神秘な武術を学び、武道をマスターした。しかし、副作用で顔が白熊のように変わってしまった。”なぜパンダじゃないだろう？”と疑問を持っている。","Winter在一个寒冷的冬天，出生在科雷亚。他酷爱武侠小说，并到明朝修得了神秘的武术，成为了武林高手。但因副作用，他的脸变得像白熊。而总在自问’为什么就不是熊猫呢?’","Winter在一個寒冷的冬天，出生在科雷亞。他酷愛武俠小說，並到明朝修得了神秘的武術，成為了武林高手。但因副作用，他的臉變得像白熊。而總在自問’為什麼就不是熊貓呢?’","Winter - он родился когда была холодная зима, в Коре. Он читал боевые искусства фантастики с увеличением и поехал в империю мин учился военное искусство и стал искусным улинь. Но из-за побочного действия изменило лицо, как белый медведь. Ое считает сомнительным, \"Почему не панда?\"","Un jour d'hiver, Winter est né en Corée ancienne, Goryeo. Il est allé apprendre les arts martiaux en Chine ancienne, Ming, et est devenu un expert car il aimait lire roman de cape et d'épée. En fortifiant les techniques d'arts martiaux, son visage a changé comme ours blanc. Il pense tout le temps pourquoi pas panda.","Er heißt \"Winter\". An einem kalten Wintertag ist er in China (Ming-Dynastie) geboren. Er las gern Romane über Kampfkunst, und lernte mysteriöse Kampfkünste in China, wurde Kampfkunst-Meister. Aber wegen der Nebenwirkung von dieser Kampfkunst wurde sein Gesicht wie Eisbär. Er zweifelt nur, wie so nicht Pandabär?","1.2","250","15","0","1","3","10","1","0","FALSE","0","0.1","0.1","0"));
			// Index 12, rowIds.Enemy_TutorialGoblin. The enemy rows share one layout: the id "100"
			// in every one of them, so the id cannot tell rows apart; a "FALSE" flag; empty
			// category words; two description slots, sometimes empty and sometimes both Korean;
			// six empty descriptions; then the same 14 trailing slots.
			Rows.Add(new CharacterSheetRow("100","Goblin","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 제일 처음 나오는 약한 멜리 고블린", "First come first chapter Melilla weak Goblin",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.6","50","5","0","1","1","0","0","0","FALSE","0","0","0","30"));
			// Index 13, rowIds.Enemy_GoblinMelee. Its display name and descriptions match index
			// 12, and only the trailing values set the two apart, for instance "230" against "50"
			// in the second slot. The display name alone therefore does not identify a row.
			Rows.Add(new CharacterSheetRow("100","Goblin","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 제일 처음 나오는 약한 멜리 고블린", "First come first chapter Melilla weak Goblin",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.6","230","23","9","1","1","0","0","0","FALSE","0","0","0","30"));
			// Index 14, rowIds.Enemy_GoblinMelee1, the third Goblin row in a row. Its last value
			// is "40", where indices 12 and 13 pass "30".
			Rows.Add(new CharacterSheetRow("100","Goblin","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 제일 처음 나오는 약한 멜리 고블린", "First come first chapter Melilla weak Goblin",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.6","280","29","11","1","1","0","0","0","FALSE","0","0","0","40"));
			// Index 15, rowIds.Enemy_GoblinBomb. Index 23 repeats its name and both descriptions
			// with different trailing values.
			Rows.Add(new CharacterSheetRow("100","Bomb Goblin","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 제일 처음 나오는 약한 원거리 고블린. 다이너마이트 던져 범위공격 하나 방어력 약함.", "First come first chapter Far weak goblins. Throw dynamite range attack one weak defense.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","200","40","10","1","1","0","0","0","FALSE","0","0","0","40"));
			// Index 16, rowIds.Enemy_Rat, reached by GetRow("Enemy_Rat") or
			// GetRow(rowIds.Enemy_Rat). It is the first enemy row with "TRUE" in the tenth
			// trailing slot, and its second description slot holds Korean text, as in several
			// later enemy rows.
			Rows.Add(new CharacterSheetRow("100","Rat","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 1에 나오는 쥐. 늑대와 비슷하나 가까운 적을 공격한다.", "영리 / 빠르다 / 공격력 약하다 / 방어력 약하다",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.3","200","28","9","1.1","1","0","0","0","TRUE","0","0","0","25"));
			// Index 17, rowIds.Enemy_OgreBossMon1, shown as "Ogre".
			Rows.Add(new CharacterSheetRow("100","Ogre","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 1 중간보스. 덩치가 크고 느리게 쿵쿵 움직이며 우워~ 거린다.", "오우거 보스",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","2000","45","20","1","1","0","0","0","FALSE","0","0","0","250"));
			// Index 18, rowIds.Enemy_Melee1. Its display name "Solider" is also used at indices
			// 20, 45 and 52.
			Rows.Add(new CharacterSheetRow("100","Solider","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 1 뒤에 나오는 멍청하게 생긴 멜리.", "밸런스형",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.5","330","32","13","1","1","0","0","0","FALSE","0","0","0","50"));
			// Index 19, rowIds.Enemy_Archer1. The display name "Archer" appears again at indices
			// 47 and 54.
			Rows.Add(new CharacterSheetRow("100","Archer","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 1 뒤에 나오는 멍청하게 생긴 궁수.", "Chapter 1 looks stupid Archer later.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.7","250","45","11","1","1","0","0","0","FALSE","0","0","0","50"));
			// Index 20, rowIds.Enemy_Melee2, the second "Solider" row. Callers pass the enum name
			// to pick it, not the display name.
			Rows.Add(new CharacterSheetRow("100","Solider","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 초반 업글 된 멜리.", "밸런스형",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.5","380","36","15","1","1","0","0","0","FALSE","0","0","0","70"));
			// Index 21, rowIds.Enemy_MonarchBoss1. Its last value, "500", is the largest last
			// value in the table.
			Rows.Add(new CharacterSheetRow("100","Monarch","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 1 보스. 화가 나면 머리가 빨개지니 스킬 쓰기 전에 피해야 한다.", "모나크 보스",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.5","3000","55","25","1","1","0","0","0","FALSE","0","0","0","500"));
			// Index 22, rowIds.Enemy_GoblinMelee2, the fourth Goblin row. Its first description
			// matches the earlier Goblin rows; its second does not.
			Rows.Add(new CharacterSheetRow("100","Goblin","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 제일 처음 나오는 약한 멜리 고블린", "밸런스형",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.6","480","45","20","1","1","0","0","0","FALSE","0","0","0","100"));
			// Index 23, rowIds.Enemy_GoblinBomb1, which repeats the text of index 15 with other
			// trailing values.
			Rows.Add(new CharacterSheetRow("100","Bomb Goblin","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 제일 처음 나오는 약한 원거리 고블린. 다이너마이트 던져 범위공격 하나 방어력 약함.", "First come first chapter Far weak goblins. Throw dynamite range attack one weak defense.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","390","58","18","1","1","0","0","0","FALSE","0","0","0","100"));
			// Index 24, rowIds.Enemy_Bat1, with "TRUE" in the tenth trailing slot as at index 16.
			// From here to the end, every row's last value is "10" except the Archer rows at
			// indices 47 and 54, which pass "30".
			Rows.Add(new CharacterSheetRow("100","Bat","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 꼬진 야수. 잽싸다.", "영리 / 빠르다 / 공격력 세다 / 방어력 약하다",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.3","350","40","17","1.1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 25, rowIds.Enemy_Wolf1, shown as "Brown Wolf". The trailing space in its first
			// description is kept in the string.
			Rows.Add(new CharacterSheetRow("100","Brown Wolf","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 1 꼬진 늑대. ", "영리 / 빠르다 / 공격력 약하다 / 방어력 보통",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.4","430","38","19","1.1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 26, rowIds.Enemy_Mushroom, shown as "Crazy Mushroom".
			Rows.Add(new CharacterSheetRow("100","Crazy Mushroom","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 버섯. 잽싸게 돌아다니며 불 공격 한다. ", "Chapter 2 mushrooms. The fire traveled back real quick attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.6","350","55","16","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 27, rowIds.Enemy_PumpkinBomb, shown as "Pumpkin Ghost". The enum name and
			// display name differ, and only position links this row to its key.
			Rows.Add(new CharacterSheetRow("100","Pumpkin Ghost","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 팽팽 도는 호박허수아비. 돌면서 호박대가리를 날린다. (폭탄터짐)", "Chapter 2 pumpkin scarecrow tight turns. Fly pumpkin head spins. (Bomb fires)",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","400","60","19","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 28, rowIds.Enemy_Cat. Its second description matches the Brown Wolf row at
			// index 25, but its tenth trailing slot is "FALSE", where index 25 passes "TRUE".
			Rows.Add(new CharacterSheetRow("100","Cat","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 고양이", "영리 / 빠르다 / 공격력 약하다 / 방어력 보통",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.4","450","42","18","1.1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 29, rowIds.Enemy_WitchBossMon2, shown as "Witch".
			Rows.Add(new CharacterSheetRow("100","Witch","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 중간보스. 마녀할멈으로 호박, 고양이를 소환할 수 있으며 독공격도 한다.", "Chapter 2 intermediate boss. Grandma Witch with pumpkin, can summon the cat, and also poison attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","6000","65","29","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 30, rowIds.Enemy_Bat2, shown as "Red Bat".
			Rows.Add(new CharacterSheetRow("100","Red Bat","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 좀 센 늑대. 독을 품고 있다.", "Chapter 2 sen little wolf. It is having a dock.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","550","53","24","1.1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 31, rowIds.Enemy_Wolf2, shown as "Sliver Wolf".
			Rows.Add(new CharacterSheetRow("100","Sliver Wolf","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 1 좀 센 늑대.", "Chapter 1 sen little wolf.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","630","49","25","1.1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 32, rowIds.Enemy_Scarescrow.
			Rows.Add(new CharacterSheetRow("100","Scarescrow","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 1 두루 나오는 허수아비. 팽팽 돌면서 주먹을 날린다. (활 쏘는 것과 비슷하게 공격)","Chapter 1, appearing throughout the scarecrow. It spins a tight fist blow. (Bow shooting attack similar to that)",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","580","70","25","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 33, rowIds.Enemy_Shamon1. The same display name and descriptions return at
			// indices 34, 49 and 56, so only position and trailing values separate the four Shamon
			// rows.
			Rows.Add(new CharacterSheetRow("100","Shamon","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 샤먼. 지네 편 치료도 하고 자기 에너지 닳면 골법처럼 흡수공격.", "Chapter 2 Xiamen. Centipede treatment side also absorb energy like magnetic dalmyeon golbeop attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","600","76","24","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 34, rowIds.Enemy_ShamonHealer, although its text matches index 33 word for
			// word.
			Rows.Add(new CharacterSheetRow("100","Shamon","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 샤먼. 지네 편 치료도 하고 자기 에너지 닳면 골법처럼 흡수공격.", "Chapter 2 Xiamen. Centipede treatment side also absorb energy like magnetic dalmyeon golbeop attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","580","60","24","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 35, rowIds.Enemy_WildMan, shown as "Wild Man".
			Rows.Add(new CharacterSheetRow("100","Wild Man","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 야만인. 동물뼈 투구를 쓰고 도끼를 들고 공격한다. ", "Chapter 2 Savage. Helmet wearing animal bones and holding an ax attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","650","56","26","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 36, rowIds.Enemy_GiantWolfBossMon, shown as "GiantWolf".
			Rows.Add(new CharacterSheetRow("100","GiantWolf","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"거대 늑대 우두머리 (이벤트 3)", "Giant wolf heads (Event 3)",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","4500","70","30","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 37, rowIds.Enemy_TreeNymph_BL, shown as "Blue Nymph".
			Rows.Add(new CharacterSheetRow("100","Blue Nymph","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"나무정령 (멜리 - 방어형)", "Tree Spirits (MELI - Defense)",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","680","65","25","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 38, rowIds.Enemy_TreeNymph_GL, shown as "Green Nymph". Apart from its name and
			// descriptions, it differs from index 37 only in the third trailing value, "60"
			// against "65".
			Rows.Add(new CharacterSheetRow("100","Green Nymph","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"나무정령 (멜리 - 공격형)", "Tree Spirits (MELI - Attacking)",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","680","60","25","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 39, rowIds.Enemy_TreeBombBoss, shown as "Tree Monster". It is the only row
			// whose fifth trailing value is "0" rather than "1" or "1.1".
			Rows.Add(new CharacterSheetRow("100","Tree Monster","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"이벤트 4 나무괴물", "Event 4 monster tree",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","7500","80","35","0","1","0","0","0","FALSE","0","0","0","10"));
			// Index 40, rowIds.Enemy_DarkMageExtra. Index 42 repeats its name and text with larger
			// trailing values.
			Rows.Add(new CharacterSheetRow("100","Dark Mage","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 다크메이지. 나중에 아군으로 받을 수 있다. ", "Chapter 2 - Dark Mage. Later it can be as friendly.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","400","60","20","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 41, rowIds.Enemy_CursedKnightExtra. Both of its description slots are empty
			// strings, as in indices 43 and 63.
			Rows.Add(new CharacterSheetRow("100","CursedKnight","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.2","500","40","25","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 42, rowIds.Enemy_DarkMage, the second "Dark Mage" row.
			Rows.Add(new CharacterSheetRow("100","Dark Mage","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 다크메이지. 나중에 아군으로 받을 수 있다. ", "Chapter 2 - Dark Mage. Later it can be as friendly.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","650","80","25","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 43, rowIds.Enemy_CursedKnight, the second "CursedKnight" row.
			Rows.Add(new CharacterSheetRow("100","CursedKnight","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.2","750","60","28","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 44, rowIds.Enemy_WizardBoss2, shown as "Great Wizard".
			Rows.Add(new CharacterSheetRow("100","Great Wizard","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 보스. 대마법사 원장으로 전체마법스킬을 쓴다.", "Chapter 2 boss. President writes to the Archmage a complete magic skills.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","9000","95","40","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 45, rowIds.Enemy_Melee3, another "Solider" row. Unlike indices 18 and 20, it
			// has "TRUE" in the tenth trailing slot.
			Rows.Add(new CharacterSheetRow("100","Solider","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 중반 투구 쓴 검은 기사. ", "Chapter 3 mid-pitched bitter black knight.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","900","80","33","1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 46, rowIds.Enemy_Excutor1, with "TRUE" in the tenth trailing slot.
			Rows.Add(new CharacterSheetRow("100","Excutor","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 두루 나오는 사형수. 긴 무기로 공격한다. (스파르탄과 비슷함)", "Throughout chapter 3 out death. The attack with a long weapon. (Spartan and likeness)",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","880","85","32","1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 47, rowIds.Enemy_Archer2, one of the two rows after index 23 whose last value
			// is "30".
			Rows.Add(new CharacterSheetRow("100","Archer","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 초반 업글 된 아처. ", "Chapter 3 eopgeul the early archer.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.7","850","90","30","1","1","0","0","0","FALSE","0","0","0","30"));
			// Index 48, rowIds.Enemy_Priestess1. Index 55 reuses its text.
			Rows.Add(new CharacterSheetRow("100","Priestess","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 두루 나오는 회복마법사", "Throughout chapter 3 out recovery wizard",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","780","90","28","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 49, rowIds.Enemy_Shamon2, which shares its text with index 33.
			Rows.Add(new CharacterSheetRow("100","Shamon","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 샤먼. 지네 편 치료도 하고 자기 에너지 닳면 골법처럼 흡수공격.", "Chapter 2 Xiamen. Centipede treatment side also absorb energy like magnetic dalmyeon golbeop attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","800","100","29","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 50, rowIds.Enemy_KnightBossMon3, shown as "Black Knight". Indices 51 and 57
			// reuse its two descriptions.
			Rows.Add(new CharacterSheetRow("100","Black Knight","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 중간보스 마담. 말을 타고 공격한다.", "Chapter 3 intermediate boss Madame. Horseback attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","20000","100","50","1.1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 51, rowIds.Enemy_WhiteKnightBossMon3, shown as "White Knight".
			Rows.Add(new CharacterSheetRow("100","White Knight","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 중간보스 마담. 말을 타고 공격한다.", "Chapter 3 intermediate boss Madame. Horseback attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","16000","120","48","1.1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 52, rowIds.Enemy_Melee4, the fourth "Solider" row, with the same text as index
			// 45.
			Rows.Add(new CharacterSheetRow("100","Solider","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 중반 투구 쓴 검은 기사. ", "Chapter 3 mid-pitched bitter black knight.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","1250","115","41","1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 53, rowIds.Enemy_Excutor2, which repeats the text of index 46.
			Rows.Add(new CharacterSheetRow("100","Excutor","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 두루 나오는 사형수. 긴 무기로 공격한다. (스파르탄과 비슷함)", "Throughout chapter 3 out death. The attack with a long weapon. (Spartan and likeness)",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","1200","120","40","1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 54, rowIds.Enemy_Archer3, the third "Archer" row.
			Rows.Add(new CharacterSheetRow("100","Archer","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 초반 업글 된 아처. ", "Chapter 3 eopgeul the early archer.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"1.7","1200","125","38","1","1","0","0","0","FALSE","0","0","0","30"));
			// Index 55, rowIds.Enemy_Priestess2.
			Rows.Add(new CharacterSheetRow("100","Priestess","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 두루 나오는 회복마법사", "Throughout chapter 3 out recovery wizard",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","1100","125","35","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 56, rowIds.Enemy_Shamon3, the last of the four Shamon rows.
			Rows.Add(new CharacterSheetRow("100","Shamon","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 2 샤먼. 지네 편 치료도 하고 자기 에너지 닳면 골법처럼 흡수공격.", "Chapter 2 Xiamen. Centipede treatment side also absorb energy like magnetic dalmyeon golbeop attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","1150","135","37","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 57, rowIds.Enemy_GoldKnightBossMon3, shown as "GoldKnight".
			Rows.Add(new CharacterSheetRow("100","GoldKnight","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"챕터 3 중간보스 마담. 말을 타고 공격한다.", "Chapter 3 intermediate boss Madame. Horseback attack.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","25000","130","55","1.1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 58, rowIds.Enemy_AnubisBoss3, shown as "Anubis".
			Rows.Add(new CharacterSheetRow("100","Anubis","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"마지막 보스 드래곤. ", "The last dragon boss.",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","40000","150","55","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 59, rowIds.Enemy_Devil. Its two description slots hold the literal text
			// "none", not empty strings, as do indices 60, 61, 62 and 64; a check against
			// string.Empty will not treat them as blank.
			Rows.Add(new CharacterSheetRow("100","Devil","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"none", "none",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","3000","160","50","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 60, rowIds.Enemy_Succubus.
			Rows.Add(new CharacterSheetRow("100","Succubus","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"none", "none",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","2500","180","40","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 61, rowIds.Enemy_EyeBall_GR, whose display name equals the enum name without
			// its prefix.
			Rows.Add(new CharacterSheetRow("100","EyeBall_GR","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"none", "none",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","2000","140","35","1.1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 62, rowIds.Enemy_EyeBall_Red, with "TRUE" in the tenth trailing slot, like
			// index 61.
			Rows.Add(new CharacterSheetRow("100","EyeBall_Red","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"none", "none",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","1700","130","38","1.1","1","0","0","0","TRUE","0","0","0","10"));
			// Index 63, rowIds.Enemy_Mummy. Both description slots are empty strings rather than
			// "none".
			Rows.Add(new CharacterSheetRow("100","Mummy","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty, string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","5000","200","55","1","1","0","0","0","FALSE","0","0","0","10"));
			// Index 64, rowIds.Enemy_GodBoss, and the last Add. Rows therefore ends with 65
			// entries, and 64 is the highest index any rowIds member reaches.
			Rows.Add(new CharacterSheetRow("100","GodBoss","FALSE",string.Empty,string.Empty,string.Empty,string.Empty,"none", "none",string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,"2","200000","300","75","1","1","0","0","0","FALSE","0","0","0","10"));

		}

		/// <summary>
		/// Returns the one table, which is built the first time this getter reads
		/// NestedCharacterSheet.instance. Later reads get the same object and the same Rows list,
		/// so a change made to Rows through one caller is seen by all callers.
		/// </summary>
		public static CharacterSheet Instance {
			get {
				return NestedCharacterSheet.instance ;
			}
		}

		/// <summary>
		/// Keeps the instance in its own nested type, so the 65 rows are built only when Instance
		/// is first read. The runtime's once-only type initialization makes sure the constructor
		/// runs a single time, even when several threads read Instance at once.
		/// </summary>
		private class NestedCharacterSheet {
			/// <summary>
			/// An explicit static constructor, even an empty one, keeps the runtime from running
			/// the field initializer early, so the table is created when NestedCharacterSheet is
			/// first used.
			/// </summary>
			static NestedCharacterSheet() { }
			/// <summary>
			/// Can call CharacterSheet's private constructor because a nested class may use the
			/// private members of its containing type.
			/// </summary>
			internal static readonly CharacterSheet instance = new CharacterSheet ();
		}

		/// <summary>
		/// The implicit values 0 to 64 follow declaration order and are used directly as Rows
		/// indices; Enemy_Rat, for example, is 16 and selects the seventeenth Add. A new member
		/// must be appended together with an Add at the same position and a matching rowNames
		/// entry.
		/// </summary>
		public enum rowIds { 
			/// <summary>
			/// Value 0, the first row the constructor builds.
			/// </summary>
			Player_KnightHero,
			Player_Paladin,
			Player_CursedKnight,
			Player_Spartan,
			Player_Ranger,
			Player_IceWizard,
			Player_FireMage,
			Player_MysteriousMage,
			Player_DarkMage,
			Player_Cleric,
			Player_BotanicalWitch,
			/// <summary>
			/// Value 11, the last Player_ member; Enemy_TutorialGoblin follows at 12.
			/// </summary>
			Player_EasternMaster,
			Enemy_TutorialGoblin,
			Enemy_GoblinMelee,
			/// <summary>
			/// Value 14, the third consecutive row displayed as "Goblin".
			/// </summary>
			Enemy_GoblinMelee1,
			Enemy_GoblinBomb,
			/// <summary>
			/// Value 16. GetRow("Enemy_Rat") parses to this member and returns Rows[16].
			/// </summary>
			Enemy_Rat,
			Enemy_OgreBossMon1,
			Enemy_Melee1,
			Enemy_Archer1,
			Enemy_Melee2,
			Enemy_MonarchBoss1,
			Enemy_GoblinMelee2,
			Enemy_GoblinBomb1,
			Enemy_Bat1,
			Enemy_Wolf1,
			Enemy_Mushroom,
			Enemy_PumpkinBomb,
			Enemy_Cat,
			Enemy_WitchBossMon2,
			Enemy_Bat2,
			Enemy_Wolf2,
			Enemy_Scarescrow,
			Enemy_Shamon1,
			/// <summary>
			/// Value 34. Its row's text matches the Enemy_Shamon1 row at 33.
			/// </summary>
			Enemy_ShamonHealer,
			Enemy_WildMan,
			Enemy_GiantWolfBossMon,
			Enemy_TreeNymph_BL,
			Enemy_TreeNymph_GL,
			Enemy_TreeBombBoss,
			Enemy_DarkMageExtra,
			Enemy_CursedKnightExtra,
			Enemy_DarkMage,
			Enemy_CursedKnight,
			Enemy_WizardBoss2,
			Enemy_Melee3,
			Enemy_Excutor1,
			Enemy_Archer2,
			Enemy_Priestess1,
			Enemy_Shamon2,
			Enemy_KnightBossMon3,
			Enemy_WhiteKnightBossMon3,
			Enemy_Melee4,
			Enemy_Excutor2,
			Enemy_Archer3,
			Enemy_Priestess2,
			Enemy_Shamon3,
			Enemy_GoldKnightBossMon3,
			Enemy_AnubisBoss3,
			Enemy_Devil,
			Enemy_Succubus,
			Enemy_EyeBall_GR,
			Enemy_EyeBall_Red,
			Enemy_Mummy,
			/// <summary>
			/// Value 64, the last member and the highest index ever used against Rows.
			/// </summary>
			Enemy_GodBoss,
		};

		/// <summary>
		/// Parses the name with the case-sensitive Enum.Parse overload, casts the result to int and
		/// indexes Rows. For example, "Enemy_Rat" gives 16 and returns the Rat row. An unknown or
		/// miscased name, such as "enemy_rat" or the display name "Rat", throws ArgumentException,
		/// which is caught, so the method returns null. A null argument throws
		/// ArgumentNullException, a subclass, with the same result.
		/// </summary>
		public IGoogleFuRow GetGenRow (string in_RowString) {
			// Stays null unless both the parse and the indexing succeed.
			IGoogleFuRow row = null;
			try{
				// Enum.Parse also accepts digit strings. "3" parses to value 3 and returns the row
				// at index 3. "70" parses to an undefined value past the end of the list, and the
				// List indexer throws ArgumentOutOfRangeException, which derives from
				// ArgumentException, so that case also gives null.
				row = Rows [(int)System.Enum.Parse(typeof(rowIds), in_RowString)];	
			}catch(System.ArgumentException){
			}
			return row;
		}

		/// <summary>
		/// Same lookup without parsing: the enum value itself is the index, so every defined
		/// member, 0 to 64, lands inside the 65-entry list. The CharacterSheetRow found converts
		/// implicitly to the IGoogleFuRow return type.
		/// </summary>
		public IGoogleFuRow GetGenRow (rowIds in_RowID) {
			IGoogleFuRow row = null;
			try{
				// For example, rowIds.Enemy_GodBoss casts to 64, the row from the constructor's
				// last Add.
				row = Rows [(int)in_RowID];
			} catch(System.Collections.Generic.KeyNotFoundException){
			}
			return row ;
		}

		/// <summary>
		/// Works like the enum GetGenRow but returns CharacterSheetRow, so callers get the concrete
		/// row type without a cast.
		/// </summary>
		public CharacterSheetRow GetRow (rowIds in_RowID) {
			CharacterSheetRow row = null;
			try{
			// rowIds.Player_KnightHero casts to 0 and returns the first row built.
			row = Rows [(int)in_RowID];
			} catch(System.Collections.Generic.KeyNotFoundException){
			}
			return row;
		}
		/// <summary>
		/// String counterpart that returns the concrete type. It parses and catches exactly as the
		/// string GetGenRow does, so unknown names, null and out-of-range digit strings all give
		/// null.
		/// </summary>
		public CharacterSheetRow GetRow (string in_RowString) {
			CharacterSheetRow row = null;
			try{
			// For example, "Enemy_Cat" parses to 28 and returns the Cat row, while "Cat", the
			// display name, is not a rowIds member and gives null.
			row = Rows [(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			} catch(System.ArgumentException){
			}
			return row;
		}
	}
}
