/*
 * Builds a fixed in-memory table of 69 active-skill rows and hands it out through one shared
 * object. Each row is built from 25 string values. The first read of ActiveSkillSheet.Instance
 * touches the nested holder class, whose static constructor runs the private constructor once, and
 * that constructor fills Rows in a fixed order. Callers then fetch a row by a rowIds value or by
 * that value's name as text, and both paths turn the id into a list position. The rowIds members,
 * the rowNames strings and the Add calls are all in the same order, so position i in each of them
 * refers to the same skill.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
#region STANDARD_GOOGLEFU_FOOTER

namespace GoogleFu
{
    /// <summary>
    /// Sealed, and its constructor is private, so the only instance is the one the nested holder
    /// creates. Rows are read through the GetGenRow overloads, which return the IGoogleFuRow type,
    /// or through the GetRow overloads, which return the concrete row type.
    /// </summary>
    public sealed class ActiveSkillSheet : IGoogleFuDB
    {
        #region BOILERPLATE_NESTED_SINGLETON
        /// <summary>
        /// Create instance by calling ActiveSkillSheet.Instance
        /// after startup, and  NEVER call ActiveSkillSheet.Instace
        /// from anywhere else. : ) 
        /// </summary>
        public static ActiveSkillSheet Instance
        {
            // Every read returns the same object, and the table is built only once. A change a
            // caller makes to Rows or rowNames through this object is therefore seen by every
            // other caller.
            get
            {
                // Reading this field is the first access to NestedActiveSkillSheet. That access is
                // what triggers the holder's static constructor and builds the rows, so the work
                // happens on the first Instance read.
                return NestedActiveSkillSheet.instance;
            }
        }
        /// <summary>
        /// The constructor has no access modifier, so it is private and only code inside this class
        /// can call it; the nested holder is that code. The Rows field initializer runs before this
        /// body, so the list already exists when the Add calls below run. base() only reaches the
        /// object constructor.
        /// </summary>
        ActiveSkillSheet() : base()
        {

            // Each row gets 25 strings in a fixed column order: a key name, then fifteen text
            // columns, then nine numeric values written as text. This first Add becomes Rows[0],
            // which rowIds.KnightHero_Active_1 and rowNames[0] both point at. Each later Add takes
            // the next index.
            Rows.Add(new ActiveSkillSheetRow("Art Of Sword","연속 공격","連続攻撃","剑刃风暴","劍刃風暴","Непрерывный атак","Attaque continue","Gleichzeitiger Angriff","적들을 연속공격하여 데미지를 입힌다.","Attacks enemies, causing a range of physical damage.","敵を連続攻撃し、ダメージを与える。","连续攻击敌人，并造成伤害。","連續攻擊敵人，並造成傷害。","Непрерывно атакует, наносит ущерб врагу ","Attaque les ennemis et blesse-les.","Es werden mehrere Angriffe in Folge aufgeführt und verursacht Schäden.","20","0","0.5","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Armor Of Spirit","영혼의 방패","魂の盾","盾墙","盾牆","Прикрытие духа","Bouclier d'esprit","Schild der Seele","마법의 방패로 7초동안 방어력을 높인다. ","A magical shield, increasing Def for 7 seconds.","魔法の盾で7秒間防御力を高める。","使用魔法盾提高防御力，持续7秒。","使用魔法盾提高防禦力，持續7秒。","При магическое прикрытие повышает оборонную мощь за 7 сек. ","Un bouclier magique qui accroîte la défense pendant 7 seconds","Das Zauberschild stärkt die Abwehrkraft für 7 Sekunden.","25","0","0","0.3","0","7","0","0","0.3"));
            Rows.Add(new ActiveSkillSheetRow("Shield Rush","방패 치기","シールドラッシュ","援护","援護","Удар прикрытия","Cou de bouclier","Schildangriff","적을 몇 초 동안 스턴시킨다. ","Stuns your target for a few seconds.","敵を一定時間行動不能にする。","眩晕敌人数秒。","眩暈敵人數秒。","Оглушает врага несколько секунд ","Fait les ennemis s'évanouir pendant quelques seconds.","Betäubt einen Feind für ein paar Sekunden.","20","0","0","0","0","5","0","0","3"));
            // This is index 3, the first Ranger id. The fourth Add lines up with the fourth enum
            // member, so inserting or removing an Add above it moves every later id onto a
            // different skill.
            Rows.Add(new ActiveSkillSheetRow("Volley","연속 사격","連続射撃","集中射击","集中射擊","Непрерывная стрельба","Tir continu","Gleichzeitiges Schießen","1.5배의 공격력으로 여러 명에게 연사한다.","Shoots at multiple targets with 1.5x attack power.","1.5倍の攻撃力で多数の敵に連射する。","用1.5倍的攻击连续射击多个敌人。","用1.5倍的攻擊連續射擊多個敵人。","При 1.5х наступательную силу непрерывно пустят стрелу нескольким человеку. ","Tire contre plusieurs ennemis avec 1.5xforce","Gleichzeitiges Schießen auf verschiedene Ziele mit 50 % verstärktem Schaden.","20","0","0.5","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Power Shot","파워 샷","パワーショット","劲射","勁射","Сильный выстрел","Coup puissant","Starker Schuss","강력한 조준샷.","A powerful aimed shot.","強力な狙い撃ち。","精确瞄准目标，造成致命伤害。","精確瞄準目標，造成致命傷害。","Сильная прицельная стрельба","Un puissant coup ciblé.","Ein genau gezielter Schuss","20","0","0.5","0","0","0","0","0","0.5"));
            Rows.Add(new ActiveSkillSheetRow("Venom Arrow","독 화살","毒矢印","毒液箭","毒液箭","Ядовитая стрела","Flèche empoisonnée","Vergiftiger Pfeil","7초 동안 데미지를 입히는 독화살 공격.","Poison arrows causing damage for 7 seconds.  ","7秒間継続的にダメージを与える毒攻撃。","7秒内发动带有伤害的毒箭攻击。","7秒內發動帶有傷害的毒箭攻擊。","Атак ядовитой стрелы за 7 сек. ","Flèche empoisonnée blessant pendant 7 seconds","Giftiger Pfeil, der für 7 Sekunden Schaden verursacht.","23","0","-0.8","0","0","7","0","0","0.1"));
            Rows.Add(new ActiveSkillSheetRow("Aura Of Good","선의 아우라","善のオーラ","专注光环","專注光環","Аура добра","Aura du bien","Heilige Aura","몇 초 동안, 데미지의 25%를 흡수하여 HP로 변환한다.","Converts 25% of damage taken into healing for a few seconds.","一定時間、ダメージの一部を吸収し、HPに変換する。","将吸收造成伤害的25%恢复自身生命值，持续数秒。","將吸收造成傷害的25%恢復自身生命值，持續數秒。","Несколько секунд всасывает 25% ущерб и меняется HP","Pendant quelques seconds, il absorbe 25% de blessure et le convertit en force.","Ein paar Sekunden lang werden 25 % Schaden absorbiert und Schaden geht auf Leben.","30","0","0","0","0","5","0","0","1"));
            // This is index 7, Paladin_Active_2. GetRow("Paladin_Active_2") parses the name to 7
            // and returns this row.
            Rows.Add(new ActiveSkillSheetRow("Smite Evil","성스러운 일격","聖なる一撃","正义之怒","正義之怒","Святой удар","Rompement du mal","Heiliger Schlag","신성한 빛이 모든 적들을 감싸, 데미지를 입히고 일정시간동안 스턴상태로 만든다.","A blast of divine light stuns all the enemies for a few seconds.","聖なる光が敵全体を包み、一定時間行動不能状態にする。","圣光围绕所有敌人，造成伤害，并眩晕一定时间。","聖光圍繞所有敵人，造成傷害，並眩暈一定時間。","Святой свет обертывает, наносит ущерб и оглушает все врага ","Une clarté sainte entoure tous les ennemis en faisant les s'évanouir.","Heiliges Licht scheint auf die Gegner und verursacht Schaden, bestäubt die Gegner ein paar Sekunden.","25","0","0","0","3","3","0","0","0.5"));
            Rows.Add(new ActiveSkillSheetRow("Holy Word","신성한 주문","聖なる呪文","圣光术","聖光術","Святой заклинание","Parole sainte","Heiliges Zauberspruch","근접한 아군을 회복한다.","A single heal that restores the HP of your nearest ally.","最も近い仲間一人を回復する。","治疗团队中最近的队友。","治療團隊中最近的隊友。","Восстановит приближенная наша армия ","Rétablit notre proche armée.","Heilung der nächstgelegenen Mannschaft.","20","0","0","0","0","0","0.05","0","0.05"));
            // This is index 9, Spartan_Active_1. The row an id returns depends only on its
            // position in this list, not on its key text.
            Rows.Add(new ActiveSkillSheetRow("Crimson Strike","핏빛 일격","怒りの一撃","愤怒一击","憤怒一擊","Кровавый один удар","Coup vache","Blutroter Schlag","적들을 연속공격하여 데미지를 입힌다.","Attacks enemies, causing a range of physical damage.","敵を連続攻撃し、ダメージを与える。","连续攻击敌人并造成伤害。","連續攻擊敵人並造成傷害。","Непрерывно атакует врага и наносит ущерб ","Attaque les ennemis et blesse-les.","Es werden mehrere Angriffe in Folge aufgeführt und verursacht Schaden.","20","0","0","0","1","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Spartan Training","스파르탄 트레이닝","スパルタトレーニング","斯巴达式训练","斯巴達式訓練","Тренировка спартанца","Entraînement de Spartan","Sprtan-Training","적들에게 창을 던져 공격하고 스턴 시킨다.","Throw his spear at the lowest HP enemy and stun the enemy. ","敵に槍を投げ、一定時間行動不能状態にする。","射出长矛，对命中的敌人造成物理伤害，并使其晕眩。","射出長矛，對命中的敵人造成物理傷害，並使其暈眩。","Метает копье и оглушает врага ","Attaque les ennemis par lance et fait les s'évanouir.","Speerwurf auf die Gegner bestäubt die Gegner","20","0","0.5","0","0","0","0","0","1"));
            Rows.Add(new ActiveSkillSheetRow("Spartan Spirit","스파르탄 스피릿","スパルタンスピリット","斯巴达精神","斯巴達精神","Душа спартанца","Esprit de Spartan","Sparten-Kampfgeist","7초 동안 공격력이 증가한다.","Increases damage dealt for 7 seconds.","7秒間、攻撃力が増加する。","在7秒内提高攻击力。","在7秒內提高攻擊力。","Увеличивает наступательную силу за 7 сек. ","Accroît le pouvoir offensif pendant 7 seconds.","Erhöhte Schaden für 7 Sekunden.","25","0","0.3","0","0","7","0","0","0.3"));
            Rows.Add(new ActiveSkillSheetRow("CursedStorm","저주의 폭풍","呪いの嵐","暗影之怒","暗影之怒","Шторм проклятия","Tempête de malédiction","Verfluchter Strum","악령의 소용돌이가 모든 적을 공격하고 생명력을 흡수한다.","A swirl of dark attacks and leeches all the enemies.","悪霊の渦巻きが全ての敵を攻撃し、生命力を吸収する。","邪灵的旋涡攻击所有的敌人，并吸收生命值。","邪靈的旋渦攻擊所有的敵人，並吸收生命值。","Кругооборот беса атакует все врага и всасывает жизненную силу ","Un tourbillon de mauvais esprit attaque tous les ennemis et absorbe la vitalité.","Sturm der dunklen Seelen greift alle Gegner an und absorbiert Leben.","25","0","0.5","0","3","0","0","0.2","0.5"));
            Rows.Add(new ActiveSkillSheetRow("Cursed Blade","저주의 칼날","呪いの刃","诅咒之刃","詛咒之刃","Проклятое лезвие","Fil de l'épée de malédiction","Verfluchte Schwert","데미지를 입히고 생명력을 흡수하는 강력한 공격.","A powerful strike dealing damage and stealing HP.","ダメージを与え、生命力を吸収する。","造成致命伤害，并吸收生命值。","造成致命傷害，並吸收生命值。","Сильный атак, который наносит ущерб и всасывает жизненную силу","Une attaque puissante qui blesse et absorbe la vitalité.","Ein starker Angriff, der Schaden verursacht und HP absorbiert.","15","0","0.5","0","0","0","0","0.2","0.5"));
            Rows.Add(new ActiveSkillSheetRow("Dark Contract","어둠의 계약","暗闇の契約","黑暗契约","黑暗契約","Договор темноты","Marché de ténèbres","Dunkler Vertrag","몇 초 간, 적에게 입힌 데미지 중 일부를 HP로 흡수한다. 데미지가 없을경우에도 최소 6이상의 HP를 회복한다.","Attacks and absorbs HP based on damage dealt for a few seconds. It absorbs at least 6 HP. ","一定時間、敵に与えたダメージの一部をHPに変換する。 ダメージがない場合にも、最小6以上のHPを回復する。","数秒间，使造成的一部分伤害转化为生命值，无造成伤害时可恢复最少6以上的生命值。","數秒間，使造成的一部分傷害轉化為生命值，無造成傷害時可恢復最少6以上的生命值。","Несколько секунд всасывает HP от ущерба врага. Если не будет ущерб, все равно восстановит минимум 6 HP. ","Pendant quelques seconds,vous absorbez une partie de blessure des ennemis. S'il n'y a rien, vous rétablissez au moins 6 HP.","Ein paar Sekunden geht ein Teil von verursachten Schaden an Gegner auf Leben. Mindestens absorbiert 6 Leben.","30","0","0","0","0","7","0","0.2","3"));
            // This is index 15, Cleric_Active_1. GetRow("Cleric_Active_1") returns this row.
            Rows.Add(new ActiveSkillSheetRow("Group Healing","단체 회복","団体回復","治疗之环","治療之環","Восстановление","Rétablissement","Gruppenheilung","즉시 아군 전체를 회복한다. ","Instantly heals the entire party.","パーティ全体を回復する。","立即治疗团队所有成员。","立即治療團隊所有成員。","Сразу восстановит нашу армию. ","Toute de suite, rétablit notre armée entière.","Sofortige Heilung der ganzen Mannschaft.","15","0","0","0","0","0","0.4","0","0.3"));
            Rows.Add(new ActiveSkillSheetRow("Blessing","축복의 방패","祝福の盾","神圣之盾","神聖之盾","Прикрытие","Bouclier de bénédiction","Gesegneter Schild","가장 약한 아군을 보호하여 7초 동안 방어력을 높힌다.","Protects the weakest ally and increases Def for 7 seconds.  ","最もHPが減っている仲間一人を保護し、7秒間防御力を高める。","保护最虚弱的队友，并在7秒内提升防御力。","保護最虛弱的隊友，並在7秒內提升防禦力。","Самую слабую коллегу защищает, увеличит оборонную мощь за 7 сек. ","Protège l'armée la plus faible et élève son défense pendant 7 seconds.","Die schwächsten Verbündeten werden unter wessen deiner Schutz gestellt und die Verteidigung wird für 7 Sekunden erhöht. ","25","0","0","0.3","0","7","0","0","0.3"));
            Rows.Add(new ActiveSkillSheetRow("Counter Evil","신성한 처단","聖なる処断","复仇天使","復仇天使","Святая кара","Décision sainte","Heilige Bestrafung","신성한 힘이 적을 강타한다.","Channels Holy power to the target.","聖なる力が敵を強打する。","释放神圣之光，强力攻击目标。","釋放神聖之光，強力攻擊目標。","Святая сила нанесет врагу сильный удар","Une force sainte frappe l'ennemi.","Heilige Macht schlägt die Gegner","20","0","1","0","0","0","0","0","2"));
            // This is index 18, FireMage_Active_1.
            Rows.Add(new ActiveSkillSheetRow("Meteor","메테오","メテオ","陨石术","隕石術","Метеор","Météore","Meteor","하늘에서 떨어져 작은 범위 데미지를 입힌다.","Falls from the sky dealing damage in a small radius.","空から落ち、小規模の範囲にダメージを与える。","召唤一颗流星攻击目标，在范围内造成伤害。","召喚一顆流星攻擊目標，在範圍內造成傷害。","Падает из неба нанесет маленький ущерб ","Tombe du ciel et endommage une petite champ.","Vom Himmel gefallen und verursacht kleinen Schaden.","20","0","0.3","0","1","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Flame Field","화염의 장","炎のフィールド","炎爆术","炎爆術","Поля пламени","Champ de feu","Flammende Felder","큰 불꽃의 장을 만들어 공격한다.","Creates a large flame field.","大きな炎のフィールドを作り、ダメージを与える。","火焰攻击目标一定范围内的敌人。","火焰攻擊目標一定範圍內的敵人。","Сделает огромное пламенное поле и атакует ","Fait une grande champ de feu et attaque l'ennemi.","Erzeugung der großen Feuerfelder.","25","0","0.1","0","2","0","0","0","0.1"));
            Rows.Add(new ActiveSkillSheetRow("Burning Rage","불타는 분노","燃える怒り","灼烧","灼燒","Пламенный гнев","Rage ardente","Flammende Wut","적을 5초동안 불태운다. ","Burns your target for 5 seconds. ","5秒間、敵1体を燃え上がらせる。","点燃目标且在5秒内造成持续伤害。","點燃目標且在5秒內造成持續傷害。","Жечь врага за 5 сек. ","Brûle l'ennemi pendant 5 seconds.","Brennen die Gegner für 5 Sekunden.","21","0","-0.7","0","0","5","0","0","0.1"));
            Rows.Add(new ActiveSkillSheetRow("Ice Lighting","얼음 번개","氷雷","冰闪电","冰閃電","Ледовая молния","Éclair de glace","Eis-Blitz","강력한 얼음번개를 소환한다.","Summons powerful ice lightning to strike target.","強力な氷の雷が空から落ち、敵を強打する。","用冰闪电造成致命的魔法伤害。","用冰閃電造成致命的魔法傷害。","Вызвать сильную ледовую молнию ","Soulève une éclair de glace puissante.","Starker Eis-Blitz beschwören.","20","0","1","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Ice Shield","얼음 방패","氷の盾","冰甲术","冰甲術","Ледовое прикрытие","Bouclier de glace","Eisschild","가장 약한 아군을 보호하여 7초 동안 방어력을 높힌다.","Protects the weakest ally and increases Def for 7 seconds.  ","最もHPが減っている仲間一人を保護し、7秒間防御力を高める。","保护最虚弱的队友，并在7秒内提升防御力。","保護最虛弱的隊友，並在7秒內提升防禦力。","Самую слабую коллегу защищает, увеличит оборонную мощь за 7 сек. ","Protège l'armée la plus faible et élève son défense pendant 7 seconds.","Die schwächste Verbündeter unter dem Schutz werden gestellt und die Verteidigung wird für 7 Sekunden erhöht. ","25","0","0","0.3","0","7","0","0","0.3"));
            Rows.Add(new ActiveSkillSheetRow("Frozen Heart","프로즌 하트","フローズンハート","结冰术","結冰術","Замороженное сердце","Cœur gelé","Gefrorenes Herz","일정 시간 동안 적을 얼린다. ","Freezes a target for a period of time.","一定時間敵1体を凍らせ、無力化する。","一定时间冰冻敌人。","一定時間冰凍敵人。","Временно замораживать врага ","Gèle l'ennemi un instant.","Einfrieren der Gegner für ein paar Sekunden.","15","0","0","0","0","5","0","0","2"));
            Rows.Add(new ActiveSkillSheetRow("Hypnotize","최면","催眠","催眠术","催眠術","Гипноз","Hypnotisme","Hypnose","적들에게 최면을 걸어 적들끼리 싸우게 한다.","Hypnotizes enemies, making them attack their own allies.","�敵に催眠をかけ、敵同士戦わせる。","催眠敌人，使其攻击自己的同伴。","催眠敵人，使其攻擊自己的同伴。","Гипнотизировать врага и бороться между ними ","Hynotise les ennemis afin de faire les battre contre leurs alliances.","Gegner wechseln die Seite und bekämpfen sich gegenseitig wie in Hypnose.","30","0","0","0","0","5","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Forbidden Magic","금지된 마법","禁断の魔法","禁魔术","禁魔術","Запрещенная магия","Magie interdite","Verbotene Magie","무서운 힘이 모든 적을 강타한다.","Deals unholy damage to every foe in battle.","恐ろしい力が敵全体を強打する。","可怕的力量，强力攻击所有敌人。","可怕的力量，強力攻擊所有敵人。","Страшная сила сильно ударить все враги ","Une force terrifiante frappe tous les ennemis.","Unheimliche Macht schlagen alle Gegner.","20","0","0.5","0","3","0","0","0","0.5"));
            Rows.Add(new ActiveSkillSheetRow("Mischief","장난 마법","いたずらの魔法","恶作剧","惡作劇","Игривая магия","Entourloupette","Lustige Magie","신비한 해골을 던져 적을 불태우거나 얼린다.","Tosses a skull, burning or freezing at your target.","神秘な骸骨を投げ、敵を燃やすか凍らせる。","抛出神秘的头骨。（燃烧或冰冻敌人）","拋出神秘的頭骨。 （燃燒或冰凍敵人）","Бросать мистический скелет и жечь или замораживать врага","jette un squelette mystérieux qui gèle ou brûle l'ennemi.","Werfe den mysteriösen Schädel, Brennen oder frieren die Gegner ein.","15","0","-0.7","0","0","4","0","0","0.5"));
            Rows.Add(new ActiveSkillSheetRow("Dark Hole","다크 홀","ダークホール","死亡的深渊","死亡的深淵","Темный дыр","Trou obscur","Dunkles Loch","지하세계의 악령들이 작은 범위 데미지를 입힌다.","Wraiths from below, dealing damage in a small radius.","地下世界の悪霊が小規模のダメージを与える。","从冥界召唤恶魔，在小范围内造成伤害。","從冥界召喚惡魔，在小範圍內造成傷害。","Подземельные злые духи нанесет маленький ущерб ","Les esprits malins endommagent une petite champ.","Geister aus der Dunkelheit verursachen im kleinen Radius Schaden.","20","0","0.5","0","1","0","0","0","0.5"));
            // The backslash-n escape inside the two Chinese descriptions is a C# escape sequence.
            // Those strings therefore hold a real line break, not a backslash followed by n.
            Rows.Add(new ActiveSkillSheetRow("Reaper","리퍼","死神","死亡之拥","死亡之擁","Серп смерти","Mort","Gevatter Tod","사신을 소환하여 적에게 50% 확률로 큰 데미지를 입힌다.","Summons a reaper, dealing heavy damage with a 50% chance.","死神を呼び出し、50％の確率で、敵に大きなダメージを与える。","召唤死亡之神对敌人造成极大的伤害。\n（成功率50%）","召喚死亡之神對敵人造成極大的傷害。\n（成功率50%）","Вызвать жнец и нанесет большой ущерб на 50%","Rappelle la Mort et attaque fort avec une moitié de chance.","Beschwörung von Gevatter Tod und 50 % Chance auf doppelten Schaden.","25","0","2","0","0","0","0","0","2"));
            Rows.Add(new ActiveSkillSheetRow("Summon Wraiths","악마 소환","悪魔召喚","恶灵召唤","惡靈召喚","Вызов демона","Rappel de démon","Teufelsbeschwörung","악마를 소환하여 적을 공격하고 생명력을 흡수한다. 흡수한 생명력의 일정부분을 가장 약한 아군에게 전달한다.","Summons a wraith to attack and steal HP. An ally of the lowest HP will get the stolen HP.","悪魔を呼び出し、敵を攻撃し、生命力を吸収する。吸収した生命力の一定部分は最もHPが減っている仲間一人に伝える。","召唤一个恶魔吸取敌人生命值，将吸取的生命力传达到队伍中最虚弱的队员身上。","召喚一個惡魔吸取敵人生命值，將吸取的生命力傳達到隊伍中最虛弱的隊員身上。","Вызвать демона, атакует врага и всасывать жизненную силу. Из них передать слабой коллеге. ","Rappelle un démon pour attaquer l'ennemi et absorber sa vitalité et donne une partie de vitalité obtenue à l'armée la plus faible.","Beschwörung von Teufel. Angreifen die Gegner und absorbieren Leben. Ein Teil von absorbiertem Leben wird auf die schwächste Verbündeter gehen.","15","0","0.3","0","0","0","0","0.2","0.3"));
            Rows.Add(new ActiveSkillSheetRow("Song of Flowers","꽃의 노래","花の歌","花之歌","花之歌","Песня цветов","Chant de fleur","Lied der Blumen","아군 전체를 회복시킨다.","Heals the entire party.","グループ全体を回復する。","治疗团队所有成员。","治療團隊所有成員。","Восстановление всех нашей армии","reprend notre armée entière.","Heilen die ganze Gruppe","17","0","0","0","0","0","0.3","0","0.3"));
            Rows.Add(new ActiveSkillSheetRow("Flower Shot","플라워 샷","フラワーショット","花式射击","花式射擊","Выстрел цветов","Coup de fleur","Blumenschlag","거대한 꽃이 적을 공격한다.","A giant flower attacks enemies.","巨大な花が敵を攻撃する。","巨大的花攻击敌人。","巨大的花攻擊敵人。","Большой цветок атакует врага","Une fleur géante attaque l'ennemi.","Eine riesige Blume greift die Gegner an.","20","0","0.4","0","0","0","0","0","0.4"));
            Rows.Add(new ActiveSkillSheetRow("Chorus of the Garden","정원의 합창","ガーデンのコーラス","庭院的合唱","庭院的合唱","Хор сада","Chorus de jardin","Chor des Gartens","일시적으로 아군 전체의 공격 속도를 증가시킨다.","Increase attack speed of the entire party for a period of time.","一時的にパーティ全体の攻撃速度を増加する。","一时间提高团队所有成员的攻击速度。","一時間提高團隊所有成員的攻擊速度。","Временно наращивает скорость атака нашей армии","élève momentanément la vitesse d'attaque de nos armées.","Erhöhte Angriffsgeschwindigkeit der Mannschaft für kurze Zeit.","25","0.1","0","0","0","0","0","0","0.1"));
            // This is index 33, EasternMaster_Active_1. The hero ids end at index 35, two rows
            // further down.
            Rows.Add(new ActiveSkillSheetRow("Essence of martial arts","동양 무술의 정수","東洋武術の粋","东洋武术的精华","東洋武術的精華","Боевые искусства","Art martial","Asiatische Kampfkunst","적들을 연속공격하여 데미지를 입힌다.","Attacks enemies, causing a range of physical damage.","敵たちを連続攻撃し、ダメージを与える。","连续攻击敌人，造成伤害。","連續攻擊敵人，造成傷害。","Непрерывно атакует врага и наносит ущерб","attaque successivement les ennemis.","Gleichzeitige Angriffe verursachen die Schäden.","20","0","0.5","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Wisp","도깨비 불","鬼火","鬼火","鬼火","Блуждающие огоньки","Feu follet","Geistfeuer","도깨비불을 소환해 적을 기절시킨다.","Summons wisps, and stuns enemies.","鬼火を召喚し、敵を行動不能にする。","召唤鬼火，眩晕敌人。","召喚鬼火，眩暈敵人。","Вызывать блуждающие огоньки и Оглушает врагов","rapelle le feu follet pour attaquer les ennemis.","Beschwörung des Geistfeuers und angreift die Gegner.","20","0","0","0","0","3","0","0","2"));
            Rows.Add(new ActiveSkillSheetRow("Great Kihap","거대한 기합","大気合","大气合","大氣合","Огромное KiHap","Cri énorme","Der große Kampfschrei","공격력과 방어력을 일시적으로 올린다.","Increase attack and defence for a period of time.","攻撃力と防御力を一時的に高める。","一时间，提高攻击与防御。","一時間，提高攻擊與防禦。","Временно увеличивает наступательную силу и оборонную мощь","élève momentanément le pouvoir d'attaque et de défense.","Erhöhung des Schadens, der Verteidigung für kurze Zeit.","25","0","0.2","0.2","0","0","0","0","0.2"));
            // This is index 36, OgreBossMon1_Active_1. From here on, most text columns are empty
            // strings: usually only the key and the two text columns after the seven empty ones
            // are filled. Some rows leave the second of those empty too, or all of them.
            Rows.Add(new ActiveSkillSheetRow("Call Friends","","","","","","","","소환","recall","","","","","","","19","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Earthquake Atk","","","","","","","","소범위공격","Small range attack","","","","","","","15","0","0.7","0","1","0","0","0","0"));
            // Rows named Dummy carry all-empty text and all-zero numbers. They still occupy an
            // index (38 here, OgreBossMon1_Active_3), so deleting one would shift every later id
            // onto the wrong row.
            Rows.Add(new ActiveSkillSheetRow("Dummy","","","","","","","","","","","","","","","","0","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Cleave","","","","","","","","소범위공격","Small range attack","","","","","","","14","0","0.5","0","1","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Rage","","","","","","","","Atk up","Atk up","","","","","","","19","0","0.3","0","0","7","0","0","0"));
            // This Dummy row holds index 41, MonarchBoss1_Active_3.
            Rows.Add(new ActiveSkillSheetRow("Dummy","","","","","","","","","","","","","","","","0","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Cat and pumpkin","","","","","","","","Call Cat & Pumpkin","Call Cat & Pumpkin","","","","","","","21","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("PoisonShot","","","","","","","","1놈 독","1 guy poison","","","","","","","14","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Ghosty Leech","","","","","","","","1놈 드레인","1 bloke drain","","","","","","","17","0","1","0","0","0","0","0.1","0"));
            Rows.Add(new ActiveSkillSheetRow("Howling","","","","","","","","소환","","","","","","","","15","0","0","0","0","0","0","0","0"));
            // Two Dummy rows in a row fill indices 46 and 47, the last two GiantWolfBossMon ids.
            Rows.Add(new ActiveSkillSheetRow("Dummy","","","","","","","","","","","","","","","","0","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Dummy","","","","","","","","","","","","","","","","0","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Falling Rocks","","","","","","","","범위 공격","","","","","","","","25","0","0.5","0","0","0","0","0","0"));
            // Call Friends appears twice, at index 36 and here at 49, with different numbers. The
            // lookups never compare this key text, so repeated keys do not clash.
            Rows.Add(new ActiveSkillSheetRow("Call Friends","","","","","","","","소환","","","","","","","","12","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Dummy","","","","","","","","","","","","","","","","0","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("ChainLightining","","","","","","","","힛이펙트","Heat effects","","","","","","","15","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("SoulRay","","","","","","","","광선이 일자로 쫙 그어지면서 그 한줄이 전체 데미지를 입음","CursedKnight / darkmage Sen summoned him at 2-3 in the guy dimensional door","","","","","","","9","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Dummy","","","","","","","","","","","","","","","","0","0","0","0","0","0","0","0","0"));
            // Art Of Sword recurs here at index 54, then again at 57 and 60, each with its own
            // numbers. The boss ids select these rows by position, separately from the hero row at
            // index 0 that has the same key.
            Rows.Add(new ActiveSkillSheetRow("Art Of Sword","","","","","","","","소범위 공격","#REF!","","","","","","","20","0","0.1","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Armor of Sprite","","","","","","","","Def up","Def up","","","","","","","25","0","0","0.3","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("spartan strike","","","","","","","","소범위 공격","Small range attack","","","","","","","15","0","0.1","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Art Of Sword","","","","","","","","소범위 공격","Range attack","","","","","","","20","0","0.1","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Rage","","","","","","","","Atk up","Atk up","","","","","","","25","0","0.3","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Cursed Blade","","","","","","","","q","q","","","","","","","15","0","0.5","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Art Of Sword","","","","","","","","소범위 공격","#VALUE!","","","","","","","20","0","0.2","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Rage","","","","","","","","Atk up","Atk up","","","","","","","25","0","0.3","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Cursed Blade","","","","","","","","q","q","","","","","","","15","0","0.5","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Skull Energy Drain","","","","","","","","주위 공격","Around attacks","","","","","","","15","0","0.1","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Dark Thunder","","","","","","","","전체 공격","Full attack","","","","","","","20","0","0.2","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("Dragon Breath","","","","","","","","범위 공격","Range attack","","","","","","","24","0","0","0","0","0","0","0","0"));
            Rows.Add(new ActiveSkillSheetRow("EyeBall Drain","","","","","","","","빨간 눈알이 화면에서 세로로 왔다갔다 하다가 광선쏨.","","","","","","","","15","0","0.5","0","0","0","0","0","0"));
            // This is index 67, GodBoss_Active_2. Its first filled description contains a
            // backslash-n escape, so the stored text includes a line break.
            Rows.Add(new ActiveSkillSheetRow("Green Meteor","","","","","","","","아누비스가 손을 뻗으면 섬광이 나가면서 캐릭터중 한명이 즉사함\n(쿨타임 길다)","","","","","","","","25","0","100","0","0","0","0","0","0"));
            // This is the last Add, index 68, GodBoss_Active_3. The list ends with 69 rows,
            // matching the 69 enum members and the 69 rowNames entries.
            Rows.Add(new ActiveSkillSheetRow("Black Dragon Breath","","","","","","","","머미를 소환","","","","","","","","20","0","1","0","0","0","0","0","0"));
        }
        /// <summary>
        /// This class is created when the ActiveSkillSheet.Instance method
        /// is called.
        /// </summary>
        class NestedActiveSkillSheet
        {
            /// <summary>
            /// The runtime runs a static constructor at most once, just before the first access to
            /// instance, and that access here happens through ActiveSkillSheet.Instance. Declaring
            /// the constructor explicitly ties initialization to that first access instead of an
            /// earlier point the runtime might pick.
            /// </summary>
            static NestedActiveSkillSheet()
            {
                // A nested class may call its outer class's private constructor, which is why the
                // holder can build the object here. If the outer constructor throws, the runtime
                // raises TypeInitializationException on this access and on every later read of
                // Instance.
                ActiveSkillSheet.NestedActiveSkillSheet.instance = new ActiveSkillSheet();
            }
            /// <summary>
            /// Because the field is readonly, only the static constructor above can assign it. The
            /// reference never changes after the table is built.
            /// </summary>
            internal static readonly ActiveSkillSheet instance;
        }
        #endregion

        #region ROW_ID_ENUM
        /// <summary>
        /// Use this for indexing into Rows[].  Guarantees your code will still
        /// run if the backing data is reordered.
        /// These values are case sensitive as they are based on the actual 
        /// data present in the spreadsheets.
        /// </summary>
        public enum rowIds : int
        {
    /// <summary>
    /// Members take implicit values from 0 upward in declaration order, so each value is the list
    /// index of the row added at the same position. KnightHero_Active_1 is 0.
    /// </summary>
    KnightHero_Active_1,
    KnightHero_Active_2,
    KnightHero_Active_3,
    Ranger_Active_1,
    Ranger_Active_2,
    Ranger_Active_3,
    Paladin_Active_1,
    Paladin_Active_2,
    Paladin_Active_3,
    Spartan_Active_1,
    Spartan_Active_2,
    Spartan_Active_3,
    CursedKnight_Active_1,
    CursedKnight_Active_2,
    CursedKnight_Active_3,
    Cleric_Active_1,
    Cleric_Active_2,
    Cleric_Active_3,
    FireMage_Active_1,
    FireMage_Active_2,
    FireMage_Active_3,
    IceWizard_Active_1,
    IceWizard_Active_2,
    IceWizard_Active_3,
    MysteriousMage_Active_1,
    MysteriousMage_Active_2,
    MysteriousMage_Active_3,
    DarkMage_Active_1,
    DarkMage_Active_2,
    DarkMage_Active_3,
    BotanicalWitch_Active_1,
    BotanicalWitch_Active_2,
    BotanicalWitch_Active_3,
    EasternMaster_Active_1,
    EasternMaster_Active_2,
    EasternMaster_Active_3,
    /// <summary>
    /// OgreBossMon1_Active_1 has the value 36. The ids above cover 0 through 35: twelve hero names
    /// with three ids each.
    /// </summary>
    OgreBossMon1_Active_1,
    OgreBossMon1_Active_2,
    OgreBossMon1_Active_3,
    MonarchBoss1_Active_1,
    MonarchBoss1_Active_2,
    MonarchBoss1_Active_3,
    WitchBossMon2_Active_1,
    WitchBossMon2_Active_2,
    WitchBossMon2_Active_3,
    GiantWolfBossMon_Active_1,
    GiantWolfBossMon_Active_2,
    GiantWolfBossMon_Active_3,
    TreeBombBoss_Active_1,
    TreeBombBoss_Active_2,
    TreeBombBoss_Active_3,
    WizardBoss2_Active_1,
    WizardBoss2_Active_2,
    WizardBoss2_Active_3,
    KnightBossMon3_Active_1,
    KnightBossMon3_Active_2,
    KnightBossMon3_Active_3,
    WhiteKnightBossMon3_Active_1,
    WhiteKnightBossMon3_Active_2,
    WhiteKnightBossMon3_Active_3,
    GoldKnightBossMon3_Active_1,
    GoldKnightBossMon3_Active_2,
    GoldKnightBossMon3_Active_3,
    AnubisBoss3_Active_1,
    AnubisBoss3_Active_2,
    AnubisBoss3_Active_3,
    /// <summary>
    /// GodBoss_Active_1 has the value 66. The eleven boss names, with three ids each, cover 36
    /// through 68.
    /// </summary>
    GodBoss_Active_1,
    GodBoss_Active_2,
    /// <summary>
    /// This is the last member, with the value 68. Enum.Parse in the string lookups matches names
    /// case-sensitively, so string callers must use this exact spelling; "godboss_active_3" finds
    /// no row.
    /// </summary>
    GodBoss_Active_3,

        }
        #endregion
        #region ROW_ARRAY_FOR_INDEXING
        /// <summary>
        /// Holds the enum member names as text in the same order, so rowNames[i] equals the name of
        /// (rowIds)i; for example, rowNames[7] is "Paladin_Active_2". It is a public, writable
        /// array. The lookup methods below never read it, because they parse against the enum
        /// itself.
        /// </summary>
        public string[] rowNames = {
    "KnightHero_Active_1",
    "KnightHero_Active_2",
    "KnightHero_Active_3",
    "Ranger_Active_1",
    "Ranger_Active_2",
    "Ranger_Active_3",
    "Paladin_Active_1",
    "Paladin_Active_2",
    "Paladin_Active_3",
    "Spartan_Active_1",
    "Spartan_Active_2",
    "Spartan_Active_3",
    "CursedKnight_Active_1",
    "CursedKnight_Active_2",
    "CursedKnight_Active_3",
    "Cleric_Active_1",
    "Cleric_Active_2",
    "Cleric_Active_3",
    "FireMage_Active_1",
    "FireMage_Active_2",
    "FireMage_Active_3",
    "IceWizard_Active_1",
    "IceWizard_Active_2",
    "IceWizard_Active_3",
    "MysteriousMage_Active_1",
    "MysteriousMage_Active_2",
    "MysteriousMage_Active_3",
    "DarkMage_Active_1",
    "DarkMage_Active_2",
    "DarkMage_Active_3",
    "BotanicalWitch_Active_1",
    "BotanicalWitch_Active_2",
    "BotanicalWitch_Active_3",
    "EasternMaster_Active_1",
    "EasternMaster_Active_2",
    "EasternMaster_Active_3",
    "OgreBossMon1_Active_1",
    "OgreBossMon1_Active_2",
    "OgreBossMon1_Active_3",
    "MonarchBoss1_Active_1",
    "MonarchBoss1_Active_2",
    "MonarchBoss1_Active_3",
    "WitchBossMon2_Active_1",
    "WitchBossMon2_Active_2",
    "WitchBossMon2_Active_3",
    "GiantWolfBossMon_Active_1",
    "GiantWolfBossMon_Active_2",
    "GiantWolfBossMon_Active_3",
    "TreeBombBoss_Active_1",
    "TreeBombBoss_Active_2",
    "TreeBombBoss_Active_3",
    "WizardBoss2_Active_1",
    "WizardBoss2_Active_2",
    "WizardBoss2_Active_3",
    "KnightBossMon3_Active_1",
    "KnightBossMon3_Active_2",
    "KnightBossMon3_Active_3",
    "WhiteKnightBossMon3_Active_1",
    "WhiteKnightBossMon3_Active_2",
    "WhiteKnightBossMon3_Active_3",
    "GoldKnightBossMon3_Active_1",
    "GoldKnightBossMon3_Active_2",
    "GoldKnightBossMon3_Active_3",
    "AnubisBoss3_Active_1",
    "AnubisBoss3_Active_2",
    "AnubisBoss3_Active_3",
    "GodBoss_Active_1",
    "GodBoss_Active_2",
    "GodBoss_Active_3",

        };

        /// <summary>
        /// Only the constructor fills this list, in the order shown. It is a public field, so
        /// callers can still add, remove or reorder rows, and any of those changes would break the
        /// pairing of ids to list positions that every lookup relies on.
        /// </summary>
        public List<ActiveSkillSheetRow> Rows = new List<ActiveSkillSheetRow>();

        #endregion

        #region GENERIC_ROW_ACCESS
        /// <summary>
        /// Get a generic row using a rowID from the rowIds enum.
        /// </summary>
        public IGoogleFuRow GetGenRow(ActiveSkillSheet.rowIds in_RowID)
        {
            try
            {
                // Casts the enum to its int value and indexes the list directly. For example,
                // rowIds.Ranger_Active_1 becomes 3 and returns the Volley row. The result is the
                // same object GetRow returns, seen through the IGoogleFuRow type.
                return this.Rows[(int) in_RowID];
            }
            catch (KeyNotFoundException)
            {

            }

            return null;
        }
        /// <summary>
        /// Get a generic row as a string.  
        /// </summary>
        public IGoogleFuRow GetGenRow(string in_RowString)
        {
            try
            {
                // Enum.Parse maps the text to a rowIds value, which is cast to int and used as the
                // index; "Cleric_Active_1" gives 15 and returns the Group Healing row. Enum.Parse
                // also accepts a digit string even when no name matches it, so "5" yields index 5
                // and the Venom Arrow row.
                return this.Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {

            }

            // Reached when the catch runs. An unknown name or a null string makes Enum.Parse throw
            // ArgumentException (ArgumentNullException derives from it). A number outside the
            // list, such as "99" or "-1", makes the list indexer throw
            // ArgumentOutOfRangeException, which is also an ArgumentException. All of these cases
            // return null.
            return null;
        }
        /// <summary>
        /// Get a row using a rowID from the rowIds enum.
        /// </summary>
        public ActiveSkillSheetRow GetRow(ActiveSkillSheet.rowIds in_RowID)
        {
            try
            {
                // Uses the same positional lookup as the enum GetGenRow, but returns the concrete
                // row type so callers need no cast. For example, rowIds.GodBoss_Active_3 returns
                // Rows[68].
                return this.Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException)
            {

            }

            return null;
        }
        /// <summary>
        /// Get a row as a string.  
        /// </summary>
        public ActiveSkillSheetRow GetRow(string in_RowString)
        {
            try
            {
                // Uses the same parse-then-index path as the string GetGenRow; "GodBoss_Active_3"
                // parses to 68 and returns the Black Dragon Breath row. Surrounding a valid name
                // with spaces still parses, because Enum.Parse trims leading and trailing white
                // space.
                return this.Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {

            }

            // A null result means the text named no row: an unknown or mis-cased name, a null
            // input, or a number outside 0 to 68. Callers should check for null before using the
            // row.
            return null;
        }
        #endregion
    }
    #endregion
}
