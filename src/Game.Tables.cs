/*
 * Holds the game's fixed lookup tables and runtime collections on the partial Game component. It
 * has five given-name lists and ordered arrays of beer sorts, companies, ingredient types, skills,
 * pub upgrades, kettles, districts, jobs and agent actions. Most of those arrays are paired with a
 * sprite array of equal length, so one index selects both an item and its icon. A scene-wide
 * singleton is exposed through Instance, and the empty lists for open canvases, messages, client
 * groups, active sorts and orders are declared, along with per-client-group preference tables. C#
 * field initializers cannot reference instance members, so every element placed in the typed
 * arrays (swill, gamer, boduny and the rest) must be a static member reachable from Game. For
 * fields Unity serializes, values saved with the scene object replace these initializers when it
 * loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Xml.Serialization;

public partial class Game : MonoBehaviour
{
	/// <summary>
	/// Russian given-name table. Index 0 holds the Russian word for boss, mirroring the "Boss"
	/// entry at index 0 of the other four language tables, so that slot stands apart from the
	/// ordinary names.
	/// </summary>
	public string[] names = new string[]{"Босс","Станислав","Альберт","Аркадий","Арсений","Артем","Артур","Виктор","Архипп",
	"Афанасий","Георгий","Дмитрий","Геннадий","Александр","Валентин","Алексей","Антон","Яков","Богдан","Владимир","Павел","Юрий","Юлий","Вадим",
	"Борис","Виталий","Анатолий","Михаил","Николай","Валерий","Андрей","Игорь","Кирилл","Глеб","Василий","Григорий","Прохор","Владислав","Всеволод","Вячеслав","Гавриил","Герасим","Герман","Демид","Даниил","Денис","Дорофей","Евгений","Евдоким","Егор","Емельян","Еремей","Ефим","Иван","Илья","Игнатий","Иннокентий","Ираклий","Климент","Кондратий","Константин","Кузьма","Лаврентий","Леонид","Леонтий","Макар","Максим","Марк","Матвей","Мирон","Митрофан","Мирослав","Мстислав","Никифор","Эраст","Никита","Олег","Прокопий","Потап","Петр","Родион","Роман","Ростислав","Руслан","Савелий","Святослав","Семен","Сергей","Степан","Спиридон","Тарас","Тимофей","Тимур","Тихон","Трофим","Фадей","Федор","Феликс","Иосиф","Венцеслав","Филипп","Фома","Харитон","Ярослав","Адольф","Адам","Алан","Азамат","Армен","Алихан","Арнольд","Ахмед","Вениамин","Генрих","Давид","Аввакум","Джамал","Елисей","Ерофей","Заур","Захар","Ибрагим","Ильяс","Камиль","Исаак","Исмаил","Ян","Карен","Лазарь","Корней","Марат","Махмуд","Модест","Магомед","Наум","Остап","Платон","Расул","Ринат","Рустам","Самуил","Серафим","Сидор","Тагир","Терентий","Тигран","Умар","Шамиль","Филимон","Эдуард","Никанор","Мелитон","Демьян","Ануфрий","Евпатий","Пафнутий","Зелимхан","Валдис","Моисей","Лев","Аврора","Аглая","Аида","Александра","Алиса",
	"Алла","Анастасия","Анжела","Анна","Антонина","Анфиса","Афродита","Арина","Альбина","Белла","Божена","Валентина","Валерия","Варвара","Ия","Венера","Вера","Вероника",
	"Виктория","Виолетта","Влада","Галина","Дана","Дарья","Дарина","Диана","Ева","Евгения","Евдокия","Екатерина","Елена","Елизавета","Жанна","Зинаида","Злата","Стефания","Ростислава","Капитолина","Инна","Иона","Ирина","Василиса","Кира","Клара","Кристина","Ксения","Рената","Лариса","Лидия","Любовь","Людмила","Майя","Маргарита","Марина","Мария","Марфа","Милана","Мирослава","Надежда","Наталья","Нелли","Ника","Нина","Оксана","Октябрина","Олеся","Ольга","Прасковья","Полина","Раиса","Регина","Римма","Рогнеда","Евпраксия","Розалия","Руслана","Светлана","Серафима","Северина","Снежана","София","Зоя","Стелла","Таисия","Татьяна","Тамара","Услада",
	"Ульяна","Устинья","Феодора","Фаина","Феодосия","Флора","Элеонора","Эмма","Эльвира","Эльмира","Эльза","Юлиана","Юлия","Юнона","Ядвига","Мстислава","Ярослава","Фелиция","Степанида","Слава","Станислава","Святослава","Светозара","Руфь","Розана","Рада","Лада","Ида","Павлина","Олимпия","Нинель","Нора","Милослава","Матильда","Мальвина","Марта","Мелания","Яна","Лилия","Леонтия","Любава","Констанция","Инга","Клавдия","Инесса","Исидора","Зиновия","Роза"};
	/// <summary>
	/// English name table. Only index 0 lines up with names; from index 1 on the contents differ
	/// (Станислав there, Aaron here), so one index does not yield a translated name across
	/// languages.
	/// </summary>
	public string[] namesEng = new string[]{"Boss","Aaron","Adam","Alan","Albert","Alex","Alfred","Andrew","Anthony","Arnold","Arthur","Ben","Benjamin",
		"Bill","Bernard","Brad","Brandon","Bryan","Bruce","Bud","Calvin","Carl","Carlos","Charles","Christian","Christopher","Colin","Curtis","Dale","Daniel","David","Davis","Dean",
		"Dennis","Derek","Russell","Donald","Douglas","Duke","Dustin","Dylan","Earl","Edgar","Edmond","Edward","Edwin","Elton","Emmett","Eric","Ernest","Ethan","Felix","Ferdinand","Floyd",
		"Francis","Frank","Fred","Fuller","George","Gerald","Gilbert","Glover","Gordon","Graham","Greg","Harold","Henry","Herbert",
		"Howard","Jack","Jake","James","Jeff","Jerry","Jim","Joel","John","Jonathan","Kane","Keith","Kenneth","Kevin","Kurt","Larry","Leonard","Louis","Lynn","Mark","Martin",
		"Marvin","Matthew","Max","Melvin","Michael","Mike","Neil","Nick","Norman","Oliver","Oscar","Osteen","Oswald","Owen","Patrick","Paul","Peter","Philip",
		"Raymond","Richard","Robert","Rick","Rodger","Roland","Ronald","Roy","Samuel","Sid","Simon","Stephen","Terry","Theodore","Thomas","Tim","Tony","Victor","Wayne","Wilhelm","William","Wilson","Alexander",
		"Jacob","Stanley","Harry","Joshua","Stuart","Sean","Adrian","Justin","Evan","Aiden","Liam","Mason","Jayden","Noah","Lucas",
		"Logan","Joseph","Otto","Tobias","Walter","Ian","Kyle","Omar","Sebastien","Kirk","Isaac","Connor","Ryan","Jordan","Alfie","Abigail","Adriana","Agatha","Alice","Amanda","Amber",
		"Amelia","Anastasia","Andrea","Angela","Ann","April","Ashley","Aubrey","Audrey","Barbara","Beatrice","Bonnie","Brenda","Briana","Bridget","Brittany","Brook","Carol","Catherine",
		"Cecily","Cheryl","Chloe","Christiana","Clare","Cleopatra","Crystal","Cynthia","Daisy","Daniela","Daphne","Deborah","Diana","Dorothy","Donna",
		"Eleanor","Elizabeth","Emma","Erica","Estella","Eve","Fay","Flora","Georgia","Gloria","Grace","Gwen","Heather","Helen","Hilary",
		"Holly","Irene","Winifred","Jacqueline","Jade","Jane","Jasmine","Jennifer","Jessica","Jewel","Jocelyn","Judith","Julia",
		"Kimberly","Laura","Leah","Linda","Lucy","Margaret","Mary","May","Megan","Melissa","Miranda","Monica","Naomi",
		"Natalie","Nicole","Nona","Norma","Olivia","Ophelia","Pamela","Patricia","Paula","Penelope","Philippa","Priscilla","Rachel","Rebecca","Regina",
		"Rhoda","Roberta","Rose","Rosalind","Roxana","Ruby","Ruth","Samantha","Sarah","Scarlett","Selena","Shannon","Sharon","Sheena","Shona","Sibyl",
		"Silvia","Sophia","Stephany","Susan","Tabitha","Theresa","Tiffany","Ursula","Valerie","Vanessa","Veronica","Victoria","Violet",
		"Virginia","Vivian","Wendy","Whitney","Ivy","Zoe","Adelaide","Alexandra","Amy","Charlotte","Clemence","Polly","Delilah","Kelly","Iris"};
	/// <summary>
	/// German name table, laid out the same way, with "Boss" at index 0 followed by ordinary names.
	/// </summary>
	public string[] namesGer = new string[]{"Boss","Adelbert","Albrecht","Alfons","Alwin","Wolfgang","Arne","August",
		"Anselm","Bastian","Benedikt","Bernhard","Berthold","Bruno","Burkhard","Carl","Karsten","Christoph","Claus","Clemens","Conrad","Kord","Detlef","Diederich","Dierk",
		"Dieter","Dietfried","Diethelm","Dietmar","Dietrich","Dirk","Ebbe","Eberhard","Eckart","Eckbert","Edmund","Eduard","Egon","Eckhard","Emil","Emmerich","Engel","Erdmann",
		"Erhard","Erich","Ernst","Erwin","Eugen","Evert","Fester","Filibert","Franz","Frej","Friedrich","Fritz","Friedemann","Gabriel",
		"Gebbert","Georg","Gerald","Gerhard","Gernot","Peter","Gerulf","Gisbert","Gottfried","Gotthard","Gregor","Günter","Hagan","Hans","Harald","Hartwin",
		"Heiner","Heinrich","Heinz","Helge","Helmut","Hendrik","Henning","Huppert","Ignatz","Immanuel","Jochem","Johann","Jürgen","Kaspar","Kurt",
		"Lammert","Leonhard","Lothar","Ludwig","Lukas","Manfried","Marwin","Matthäus","Marzell","Meinard","Moritz","Nickolaus","Ortwin","Otto",
		"Pankraz","Philipp","Parsifal","Raffael","Reimund","Reiner","Reinhard","Reinhold","Rüdiger","Siegbert","Siegfried","Sieghard","Siegmund",
		"Siegward","Sigismund","Stephan","Till","Torben","Traugott","Udo","Uwe","Cornelia","Volker","Vinzent","Veit","Wenzel","Werther",
		"Wilfried","Winfried","Wolfram","Xaver","Seppel","Ottmar","Merten","Lutz","Ludger","Leberecht","Lorenz","Kolman","Lamprecht","Karlmann","Jörg","Ingolf",
		"Amand","Armin","Arnold","Engelbert","Geert","Gerfried","Gerold","Gervas","Gottlieb","Guntram","Gotthold","Heike","Hartwig","Hermann","Kunibert","Sigrid",
		"Adele","Agathe","Agnes","Alberta","Alexandra","Silvia","Alma","Amalia","Amanda","Anastasia","Andrea","Angela","Anna","Antonia","Sophia","Ariella","Astrid","Augustina",
		"Aurora","Barbara","Beatrix","Susanne","Bertha","Brigitte","Brunhild","Camilla","Christiane","Corinna","Urs","Daniela","Daphne","Daria",
		"Debora","Delila","Diana","Dominika","Tabitha","Dorothea","Zoe","Edda","Edith","Edwina","Theresa","Elisabeth","Thekla","Emma",
		"Erika","Ernsta","Theodora","Eugenia","Eva","Flora","Franka","Frieda","Friederike","Gabriele","Genoveva","Ursula","Gerda","Gerhild",
		"Gertrud","Gisela","Gloria","Stella","Stephanie","Hedwig","Wanda","Helena","Helga","Hermine","Hertha","Valentina","Valerie",
		"Kriemhild","Lavinia","Ingeborg","Ingrid","Irene","Irma","Isabella","Isolde","Jasmin","Johanna","Jolanthe","Josepha","Judith",
		"Julia","Juliana","Justina","Karla","Karolina","Kassandra","Katharina","Klara","Lea","Konstanze","Kreszentia","Ida","Inge",
		"Laura","Viktoria","Klementine","Leona","Veronika","Lilia","Magdalena","Lucia","Luise","Lydia","Linda","Viviane","Margarete",
		"Maria","Viola","Marina","Martha","Mathilda","Melanie","Melissa","Michaela","Monika","Naomi","Natalie","Octavia","Odilie","Olivia",
		"Pamela","Patricia","Paula","Petra","Philippa","Priscilla","Rebekka","Regina","Rosalia","Sabrina","Sarah","Selene","Sibylle"};
	/// <summary>
	/// French name table, again with "Boss" at index 0; accented entries are stored as written.
	/// </summary>
	public string[] namesFra = new string[]{"Boss","Jean","Michel","Philippe","Alain","Patrick",
		"Pierre","Nicolas","Andre","Christian","Daniel","Bernard","Eric","Frederic","Laurent","Stephane","Pascal","Sebastien","David","Gerard",
		"Thierry","Julien","Olivier","Jacques","Alexandre","Thomas","Claude","Didier","François","Aime","Vincent","Nathan","Lucas","Jules",
		"Napoleon","Arthur","Abélard","Maxime","Louis","Christophe","Albert","Alexis","Bayard","Bertrand","Charles","Denys","Edouard","Elie",
		"Emmanuel","Etienne","Georges","Gilbert","Gilles","Hubert","Hugues","Gerald","Maurice","Mathieu","Paul","Raymond","Robert","Thibaut","Urbain",
		"Xavier","Maximilien","Alphonse","Aler","Amadoer","Ambroise","Henry","Anselm","Luce","Antoine","Lucien","Apollinaire",
		"Mathis","Armel","Astor","Athanase","Noël","Hugo","Basil","Auguste","Benezet","Baudouin","Patrice","Abraham","Percival","Guyon","Raoul","Gauthier","Roland",
		"Silestin","Timothy","Fernand","Germain","Gaston","Lilian","Marcel","Just","Kylian","Bixente","Sylvain","Gabriel","Karim","Eugene",
		"Roger","Rene","Marius","Dominique","Frank","Fabien","Lionel","Blaise","Raphaël","Samuel","Benjamin","Djibril","Presnel","Adil","Corentin",
		"Steven","Florian","Edmond","Lazare","Mike","Clement","Leon","Matteo","Jonathan","Ferland","Layvin","Ousmane","Benoît","Alassane",
		"Zacharie","Larbi","Armand","Maryan","Marc","Bruno","Lambert","Yannick","Florent","William","Anthony","Manuel","Felix","Valery",
		"Emile","Richard","Joseph","Guillaume","Yves","Theodore","Gustave","Dieudonne","Isaac","Edgar","Martin","Marie","Françoise",
		"Vivienne","Nathalie","Christine","Monique","Nicole","Sophie","Anne","Céline","Brigitte","Catherine","Sylvie","Martine","Valérie","Sandrine",
		"Véronique","Stéphanie","Chantal","Priscille","Annie","Julie","Aurélie","Laurence","Christiane","Sarah","Noé","Virginie","Michele","Corinne",
		"Léa","Emma","Chloé","Adèle","Geneviève","Camille","Louise","Oceane","Liliane","Marguerite","Ève","Élise","Célie","Diane","Pauline","Angelique",
		"Agathe","Agnès","Béatrice","Alexandrine","Aliette","Amande","Amélie","Anastasie","Angèle","Angèlique","Antonine","Arabelle",
		"Ariane","Arielle","Augustine","Aurore","Avril","Berthe","Bertille","Bonne","Brianne","Brune","Carine","Carmel","Caroline","Cassandre","Célestine",
		"Charlotte","Claire","Clémentine","Cornélie","Danielle","Daphné","Débora","Denise","Dorice","Dorothée","Douce","Édith","Edwige","Eléonore",
		"Élia","Élisabeth","Émilie","Emmanuelle","Estelle","Eugénie","Fabienne","Félicie","Flore","Florentine","Frédérique","Gabrielle","Zoé",
		"Gilette","Gisèle","Hélène","Henriette","Irène","Iris","Jacqueline","Jeanne","Joëlle","Joséphine","Josseline","Judith","Julienne","Laure","Viole",
		"Léone","Line","Lydie","Madeleine","Malvine","Marine","Mathilde","Mélissa","Mélisande","Mirabelle","Palmire","Patricie","Pénélope","Raphaëlle",
		"Rébecca","Renée","Rosalie","Rose","Roxane","Sabrine","Sérène","Sibylle","Suzanne","Théophanie","Valentine"};
	/// <summary>
	/// Spanish name table; like the others it begins with "Boss", so code that skips index 0 skips
	/// the same entry in every language.
	/// </summary>
	public string[] namesSpa = new string[]{"Boss","Silverio","Daniel","Pablo","Alejandro","Tito",
		"Adrian","David","Mario","Diego","Javier","Lucas","Nicolas","Manuel","Marcos","Basilio","Sergio","Bernardo","Jorge","Carlos",
		"Martin","Jose","Antonio","Juan","Francisco","Esteban","Ernesto","Enrique","Emilio","Julio","Edmundo","Flavio","Fidel","Fausto",
		"Felipe","Fabricio","Fernando","Tadeo","Teobaldo","Tomas","Silvio","Severo","Santos","Salvador","Raul","Rodrigo","Rafael","Ricardo",
		"Patricio","Luis","Maximo","Mauricio","Mateo","Leandro","Ignacio","Jesus","Gilberto","German","Damian","Iker","Izan","Aurelio",
		"Andres","Armando","Alfredo","Alberto","Agustin","Mariano","Sabino","Hugo","Felix","Pedro","Ramon","Isidro","Marti","Simon","Eduardo","Jacinto",
		"Guillermo","Silvestre","Crisanto","Eulogio","Joaquin","Hilario","Josep","Amancio","Domingo","Miguel","Pau","Roberto","Genaro","Vicente",
		"Aitor","Alfonso","Andoni","Abelardo","Ismael","Carles","Xabier","Asier","Oscar","Gregorio","Alvaro","Jordi","Santiago","Gerard",
		"Cesare","Federico","Telmo","Julen","Iñigo","Fabian","Mikel","Constantino","Cecilio","Saul","Demetrio","Eugenio","Pastor","Adolfo",
		"Ivon","Gabriel","Joan","Oriol","Ruben","Hector","Gonzalo","Raimundo","Ramiro","Cipriano","Elio","Heladio","Arturo","Guido",
		"Alejo","Amadeo","Baltasar","Bartolome","Benjamin","Adan","Claudio","Conrado","Pio","Cristobal","Emiliano","Ernan","Facundo","Gaspar",
		"Gil","Huberto","Ives","Jacob","Juliano","Lazaro","Leon","Leonel","Maximiliano","Placido","Prospero","Vasco","Constancia","Águeda",
		"Ángela","Áurea","Úrsula","Acacia","Clemencia","Adelaida","Adriana","Lía","Albertina","Alejandra","Alicia","Amelia","Amanda","Ana",
		"Anastasia","Andrea","Angelina","Aurelia","Bárbara","Beatriz","Berta","Blanca","Brígida","Camelia","Carmen","Casilda","Cecilia",
		"Catarina","Celestina","Celina","Claudia","Dolores","Concepción","Ada","Cornelia","Cristina","Diana","Ágata","Dominica","Dorotea",
		"Edita","Helena","Eleonora","Elisa","Elvira","Emilia","Enriqueta","Esmeralda","Estela","Eugenia","Eva","Evelina","Federica","Felicia",
		"Felipa","Flora","Florentina","Gabriela","Georgia","Gloria","Gracia","Ofelia","Inés","Irene","Irma","Isabela","Isidora","Isolda",
		"Ivonne","Natividad","Juana","Julia","Juliana","Agustina","Laura","Laurencia","Lea","Leticia","Lidia","Liliana","Linda","Lucía","Lucrecia",
		"Luisa","Mónica","Magdalena","Magnolia","Malvina","Manuela","María","Marcela","Margarita","Mariana","Marina","Marlene","Marta","Matilde",
		"Melania","Melisenda","Mercedes","Micaela","Miguela","Miranda","Miriam","Montserrat","Natalia","Petra","Ida","Olivia","Pamela",
		"Patricia","Paulina","Josefa","Pilar","Rafaela","Rebeca","Regina","Rosa","Rosalía","Sara","Silvia","Simeona","Sofía",
		"Susana","Teresa","Antonia","Valentina","Valeria","Verónica","Victoria","Viola","Virginia","Viviana","Wanda","Zoé","Zenaida","Sagrario","Guadalupe"};

	//INSTANCE
	public static Game Instance
	{
		// Lazily resolves the single Game component: the first read searches the scene, and later
		// reads reuse the cached reference.
		get
		{
			// Unity overloads == for UnityEngine.Object, so a Game component that has been
			// destroyed also compares equal to null here, and the getter then searches again
			// instead of returning the dead reference.
			if(instance == null)
			{
				// FindObjectOfType scans the active objects in the loaded scenes, which costs much
				// more than a field read, so the result is cached. It returns null when no active
				// Game exists.
				instance = FindObjectOfType<Game>();

				// A failed search only logs an error; nothing is thrown. The getter then returns
				// null, and the next read repeats the search.
				if(instance == null)
					Debug.LogError("No Game object in the scene!");
			}
			// Yields either the cached component or null when no Game was found.
			return instance;
		}
	}

	//Массивы свойств напитков
	public BeerSort[] sorts = new BeerSort[]
	{swill,barley_liqueur,pale_lager,Spilburg_export_lager,wheat_ale,pils,Novoprimorsk_pale_ale,tart_ale,bitter_ale,Mayland_pale_lager,
	special_bitter_ale,Spilburg_helles,keller,season_lager,monastery_beer,special_rice_beer,Haimyn_pale_ale,homemade_beer,gold_ale,Haimyn_sparkling_beer,
	white_ale, kolsch, Spilburg_pure_ale, ambrosia,dark_lager,Mayland_dark_ale,Mayland_strong_ale,dry_stout,sweet_stout,light_porter,Mayland_dark_lager,bock,
	coffee_stout,traditional_porter,strong_rye_ale,north_dark_ale,south_dark_ale,black_lager,double_bock,alt,ice_bock,mild_dark_ale,holiday_ale,herbal_beer,
	Novoprimorsk_steam_beer,smoked_beer,medos,Novoprimorsk_hooch,Spilburg_syrup_lager,Novoprimorsk_rye_beer,Haimyn_lager,red_ale,grain_ale,sweet_amber_lager,
	bitter_amber_lager,fruit_stout,citrus_ale,classic_lambic,sweet_aged_ale,strong_chokolate_ale,cherry_beer,fruit_lambic,mixed_lambic,sweet_lambic,strong_brown_ale,
	cream_beer,Haimyn_wheat_beer,north_spicy_beer,selected_triple_ale,nectar};
	/// <summary>
	/// Seven companies, matched by index with the seven entries of companylogos.
	/// </summary>
	public BeerCompany[] companies = new BeerCompany[]{gamer,bocks,navtica,demidoff,oldtavern,ale,pivovar};
	/// <summary>
	/// Three colours, matched by index with coloricons.
	/// </summary>
	public BeerColor[] colors = new BeerColor[]{pale,dark,other};
	/// <summary>
	/// Four categories, in the same order as the four categoryicons.
	/// </summary>
	public BeerCategory[] categories = new BeerCategory[]{cheap_beer,selected_beer,elite_beer,exclusive_beer};
	/// <summary>
	/// Six malt types with none_malt at index 0, matched one to one with malticons, so the "no
	/// malt" choice also has an icon slot.
	/// </summary>
	public MaltType[] malttypes = new MaltType[]{none_malt,barley,corn,wheat,rye,rice};
	/// <summary>
	/// Three hop types, paired with hopicons by index.
	/// </summary>
	public HopType[] hoptypes = new HopType[]{cheap_hop,selected_hop,elite_hop};
	/// <summary>
	/// Three yeast types, paired with yeasticons by index.
	/// </summary>
	public YeastType[] yeasttypes = new YeastType[]{cheap_yeast,selected_yeast,elite_yeast};
	/// <summary>
	/// Four additive types, with none_addi first, paired with the four addiicons.
	/// </summary>
	public AddiType[] additypes = new AddiType[]{none_addi,sugar,fruits,spices};

	//Массивы прокачиваемых параметров и параметров заведения
	public Skill[] skills = new Skill[]{nastr,thermo,filters,water};
	/// <summary>
	/// Four pub upgrades, matched by index with pubupicons; the four skills above pair the same way
	/// with skillicons.
	/// </summary>
	public PubUpgrade[] pub_upgrades = new PubUpgrade[]{snacks,capacity,security,entourage};
	/// <summary>
	/// Four kettles, in the same order as the four kettleicons.
	/// </summary>
	public BrewingKettle[] kettles = new BrewingKettle[]{small_kettle,medium_kettle,big_kettle,huge_kettle};

	//ВСЕ ИКОНКИ
	public Sprite[] miniicons = new Sprite[15];
	/// <summary>
	/// The length 70 equals the 70 entries of sorts, as does sortlogos and each client group's int
	/// table below, so one sort index is valid in all of them. Adding a sort means growing every
	/// one of these declared sizes, or the new index runs past their ends.
	/// </summary>
	public Sprite[] sorticons = new Sprite[70];
	/// <summary>
	/// Second 70-slot sprite array per sort, indexed like sorticons.
	/// </summary>
	public Sprite[] sortlogos = new Sprite[70];
	/// <summary>
	/// Seven slots, one per entry of companies.
	/// </summary>
	public Sprite[] companylogos = new Sprite[7];
	/// <summary>
	/// Three slots, one per entry of colors.
	/// </summary>
	public Sprite[] coloricons = new Sprite[3];
	/// <summary>
	/// Four slots, matching categories.
	/// </summary>
	public Sprite[] categoryicons = new Sprite[4];
	/// <summary>
	/// Six slots, matching malttypes including none_malt.
	/// </summary>
	public Sprite[] malticons = new Sprite[6];
	/// <summary>
	/// Three slots, matching hoptypes.
	/// </summary>
	public Sprite[] hopicons = new Sprite[3];
	/// <summary>
	/// Three slots, matching yeasttypes.
	/// </summary>
	public Sprite[] yeasticons = new Sprite[3];
	/// <summary>
	/// Four slots, matching additypes including none_addi.
	/// </summary>
	public Sprite[] addiicons = new Sprite[4];
	/// <summary>
	/// Twelve slots, the same count as the twelve client groups whose preference tables follow.
	/// </summary>
	public Sprite[] clienticons = new Sprite[12];
	/// <summary>
	/// Four slots, matching the four skills.
	/// </summary>
	public Sprite[] skillicons = new Sprite[4];
	/// <summary>
	/// Four slots, matching pub_upgrades.
	/// </summary>
	public Sprite[] pubupicons = new Sprite[4];
	/// <summary>
	/// Four slots, matching kettles. Sprite is a reference type, so any slot not assigned in the
	/// scene stays null.
	/// </summary>
	public Sprite[] kettleicons = new Sprite[4];

	//Районы и работы
	public District[] districts = new District[]{boduny,naliv,sinevo,pennoe,kurort,east,sunny,air,sport,west,energo,vokzal,academ,port,central};
	/// <summary>
	/// Eleven jobs with none_job at index 0, matched by index with the eleven jobicons.
	/// </summary>
	public Job[] jobs = new Job[]{none_job,brew,bar,clean_boiler,clean_pub,pr,secure,bribe,drive,agent,tax};

	//Действия агента
	public AgentAction[] aactions = new AgentAction[]{none_action,razvedka,stealing,prdeb,prprov,antipr,spoiling};

	//Иконки работ и действий агента
	public Sprite[] jobicons = new Sprite[11];
	/// <summary>
	/// Seven slots, matching the seven agent actions, including none_action at index 0.
	/// </summary>
	public Sprite[] aactionicons = new Sprite[7];

	//Заведения
	public Sprite[] buildingicons = new Sprite[12];

	//Картинки
	public Sprite[] pictures = new Sprite[8];

	//Иконки сообщений
	public Sprite[] messageicons = new Sprite[26];

	//Названия районов
	public GameObject[] districtNames = new GameObject[15];

	//Музыка
	public AudioClip[] music = new AudioClip[3];

	//Конкуренты
	public Player[] enemies = new Player[6];

	//Активные окна, блоки и сообщения
	public List <Canvas> active_canvas = new List<Canvas>();
	/// <summary>
	/// Starts empty; kept apart from active_canvas, so one canvas can be tracked in either list or
	/// in both.
	/// </summary>
	public List <Canvas> block_canvas = new List<Canvas>();
	/// <summary>
	/// Starts empty and holds Message objects in insertion order.
	/// </summary>
	public List <Message> active_messages = new List<Message>();

	//ПРЕДПОЧТЕНИЯ ПОСЕТИТЕЛЕЙ

	//Студенты
	public int[] students_drink = new int[70];
	/// <summary>
	/// Each group pairs an int table of 70 slots, one per sort index, with a preference list of
	/// BeerSort entries that starts empty and has no fixed size tie to the table.
	/// </summary>
	public List <BeerSort> students_prefs = new List<BeerSort>();

	//Хипстеры
	public int[] hipsters_drink = new int[70];
	/// <summary>
	/// Same pairing for this group: a 70-slot int table by sort index plus an initially empty sort
	/// list.
	/// </summary>
	public List <BeerSort> hipsters_prefs = new List<BeerSort>();

	//Клабберы
	public int[] clubbers_drink = new int[70];
	/// <summary>
	/// Same 70-slot table and empty list pattern as the groups above.
	/// </summary>
	public List <BeerSort> clubbers_prefs = new List<BeerSort>();

	//Женщины
	public int[] women_drink = new int[70];
	/// <summary>
	/// Same structure; the int table defaults to all zeros until values are written or loaded.
	/// </summary>
	public List <BeerSort> women_prefs = new List<BeerSort>();

	//Рабочие
	public int[] workers_drink = new int[70];
	/// <summary>
	/// Same structure as the other client groups.
	/// </summary>
	public List <BeerSort> workers_prefs = new List<BeerSort>();

	//Чиновники
	public int[] officers_drink = new int[70];
	/// <summary>
	/// Same structure; its list holds BeerSort references and may repeat a sort unless the code
	/// filling it prevents that.
	/// </summary>
	public List <BeerSort> officers_prefs = new List<BeerSort>();

	//Тусовщики
	public int[] fans_drink = new int[70];
	/// <summary>
	/// Same 70-slot table plus sort list.
	/// </summary>
	public List <BeerSort> fans_prefs = new List<BeerSort>();

	//ВИП
	public int[] vips_drink = new int[70];
	/// <summary>
	/// Same 70-slot table plus sort list.
	/// </summary>
	public List <BeerSort> vips_prefs = new List<BeerSort>();

	//Пьяницы
	public int[] alcoholics_drink = new int[70];
	/// <summary>
	/// Same structure as the other groups.
	/// </summary>
	public List <BeerSort> alcoholics_prefs = new List<BeerSort>();

	//Шпильбуржцы
	public int[] spilburgers_drink = new int[70];
	/// <summary>
	/// Same structure; the int array length must stay equal to the number of sorts.
	/// </summary>
	public List <BeerSort> spilburgers_prefs = new List<BeerSort>();

	//Майлендцы
	public int[] maylanders_drink = new int[70];
	/// <summary>
	/// Same structure as the other groups.
	/// </summary>
	public List <BeerSort> maylanders_prefs = new List<BeerSort>();

	//Хаймынцы
	public int[] haimyners_drink = new int[70];
	/// <summary>
	/// Last of the twelve client groups, matching the twelfth clienticons slot.
	/// </summary>
	public List <BeerSort> haimyners_prefs = new List<BeerSort>();

	/// <summary>
	/// Starts empty on each Game component; unlike the fixed name tables it is a List and can grow.
	/// </summary>
	public List <string> namelist = new List<string>();

	//Очереди и группы
	public List <ClientGroup> empty_groups = new List<ClientGroup>();
	/// <summary>
	/// Starts empty and is separate from the fixed sorts array, so it can hold any subset of sorts.
	/// </summary>
	public List <BeerSort> active_sorts = new List<BeerSort>();

	//ЗАКАЗЫ
	public List <Zakaz> zakazes = new List<Zakaz>();

	//Позиции для иконок заказов
	public float[] zakaz_x = new float[15];
	/// <summary>
	/// Pairs with zakaz_x by index: both hold 15 floats, so index i gives one (x, y) position, and
	/// only indices 0 to 14 are valid.
	/// </summary>
	public float[] zakaz_y = new float[15];

}
