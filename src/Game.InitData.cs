/*
 * Builds the game's starting data at runtime. One method creates a prefab copy for every slot of
 * each catalogue array: companies, colours, categories, ingredients, beer sorts, skills, pub
 * upgrades, kettles, districts with their client groups, jobs and agent actions. It then fills
 * those copies with hard-coded values. Display text comes from the first language flag found true,
 * in a fixed order, while prices, ranges, icons and recipes are the same in every language. Sorts
 * and client groups hold references to the colour, category and ingredient components made
 * earlier, so the creation loops must run first. Any exception stops the rest of the setup, may be
 * appended to an error file, and quits the application.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using System;
using System.IO;
using System.Linq;

public partial class Game : MonoBehaviour
{
    /// <summary>
    /// Expects the arrays, prefabs, icon arrays, player, enemies and language flags to be set
    /// before it runs. Each creation loop takes its size from an existing array Length, but later
    /// steps write fixed indexes. The minimum sizes are 7 companies, 6 enemies, 70 sorts, 15
    /// districts, 11 jobs, 7 agent actions and 12 client-group slots per district. A shorter array
    /// throws IndexOutOfRangeException, which ends up in the catch at the bottom.
    /// </summary>
    public void InitData()
    {
        // Everything from the first Instantiate to the last agent action sits in one try block. A
        // failure at any step keeps every assignment made before it and skips every step after it;
        // nothing is rolled back. Typical failures here are a missing scene parent, a prefab
        // without the expected component, or an array shorter than a hard-coded index.
        try
        {
            // Each catalogue loop has the same shape. The array already has its final length, and
            // every slot is replaced by the component of a new prefab copy. A zero-length array
            // just skips its loop, but the fixed-index writes further down would then throw. The
            // loops do not depend on one another, but all must finish before the data section,
            // which reads their slots.
            for (int i = 0; i < companies.Length; i++)
            {
                // GameObject.Find searches the scene by name on every iteration, so the named
                // parent must exist and be active. If it is missing, Find returns null and the
                // .transform access throws a NullReferenceException. Passing a parent to
                // Instantiate keeps the copies grouped under that object. The result goes into the
                // shared company field, which after the loop holds only the last copy made.
                company = Instantiate(companyPrefab, (GameObject.Find("Companies")).transform) as GameObject;
                // Only the BeerCompany component is stored; the GameObject is reachable through
                // it. The slot order here is the order used by the fixed indexes below: slot 0
                // goes to the player and slots 1 to 6 to the rivals.
                companies[i] = company.GetComponent<BeerCompany>();
            }

            // Three colour slots are read later. Sorts 1 to 23 use colour 0, sorts 24 to 46 use
            // colour 1, and sorts 0 and 47 to 69 use colour 2. Every client group in every
            // district is also given all three colours as preferences.
            for (int i = 0; i < colors.Length; i++)
            {
                color = Instantiate(colorPrefab, (GameObject.Find("Colors")).transform) as GameObject;
                colors[i] = color.GetComponent<BeerColor>();
            }

			// Four categories are indexed later. Sorts and client groups both point at these same
			// components, so a category's name is stored once and shared by reference.
			for (int i = 0; i < categories.Length; i++)
            {
                category = Instantiate(categoryPrefab, (GameObject.Find("Categories")).transform) as GameObject;
                categories[i] = category.GetComponent<BeerCategory>();
            }

            // At least six malt slots are needed. Slot 0 gets only a sprite further down, with no
            // name or price, and recipes fill their unused malt positions with it. Slots 1 to 5
            // are the named, priced grains.
            for (int i = 0; i < malttypes.Length; i++)
            {
                malttype = Instantiate(malttypePrefab, (GameObject.Find("MaltTypes")).transform) as GameObject;
                malttypes[i] = malttype.GetComponent<MaltType>();
            }

            // Three hop slots are used, and below them three yeast slots. Each recipe points at
            // exactly one of each.
            for (int i = 0; i < hoptypes.Length; i++)
            {
                hoptype = Instantiate(hoptypePrefab, (GameObject.Find("HopTypes")).transform) as GameObject;
                hoptypes[i] = hoptype.GetComponent<HopType>();
            }

            // Yeast slots 0 to 2 are priced 4, 8 and 12 below, the same steps as the hops.
            for (int i = 0; i < yeasttypes.Length; i++)
            {
                yeasttype = Instantiate(yeasttypePrefab, (GameObject.Find("YeastTypes")).transform) as GameObject;
                yeasttypes[i] = yeasttype.GetComponent<YeastType>();
            }

            // Four additive slots are needed. As with malt, slot 0 gets only a sprite and fills
            // the second additive position of most recipes. Slots 1 to 3 carry names and prices.
            for (int i = 0; i < additypes.Length; i++)
            {
                additype = Instantiate(additypePrefab, (GameObject.Find("AddiTypes")).transform) as GameObject;
                additypes[i] = additype.GetComponent<AddiType>();
            }

            // The sorts array must hold at least 70 entries. The recipe section writes indexes 0
            // to 69 directly, and the preparation-time loop runs to a literal 70 rather than
            // sorts.Length. Any extra slots would be created but left at their prefab values.
            for (int i = 0; i < sorts.Length; i++)
            {
                sort = Instantiate(sortPrefab, (GameObject.Find("Sorts")).transform) as GameObject;
                sorts[i] = sort.GetComponent<BeerSort>();
            }

            // Four skill slots are written below. Each gets a localised name, an info text, an
            // icon and a starting level of 0.
            for (int i = 0; i < skills.Length; i++)
            {
                skill = Instantiate(skillPrefab, (GameObject.Find("Skills")).transform) as GameObject;
                skills[i] = skill.GetComponent<Skill>();
            }

            // Four pub-upgrade slots are written below. Each gets a localised name and info text,
            // then an icon, level 0 and a price.
            for (int i = 0; i < pub_upgrades.Length; i++)
            {
                pubupgrade = Instantiate(pubupgradePrefab, (GameObject.Find("PubUpgrades")).transform) as GameObject;
                pub_upgrades[i] = pubupgrade.GetComponent<PubUpgrade>();
            }

            // The kettle copies go under the scene object named "Boilers". Four slots are used,
            // with price and capacity rising by index.
            for (int i = 0; i < kettles.Length; i++)
            {
                kettle = Instantiate(kettlePrefab, (GameObject.Find("Boilers")).transform) as GameObject;
                kettles[i] = kettle.GetComponent<BrewingKettle>();
            }

            // Fifteen district slots are named and configured below. Each district copy must come
            // with a clientgroups array of at least twelve entries, because the next loop fills
            // twelve.
            for (int i = 0; i < districts.Length; i++)
            {
                district = Instantiate(districtPrefab, (GameObject.Find("Dists")).transform) as GameObject;
                districts[i] = district.GetComponent<District>();
            }

            // This loop must come after the district loop because it writes into each district's
            // clientgroups array. If that array is shorter than twelve, the write past its end
            // throws.
            foreach (District dist in districts)
            {
                // The literal twelve matches the twelve group definitions (indexes 0 to 11) that
                // are set up per district near the end of the method.
                for (int i = 0; i < 12; i++)
                {
                    // All groups of all districts share the one "ClientGroups" parent, so the
                    // scene hierarchy does not show which district owns a group. Ownership is
                    // recorded only in dist.clientgroups.
                    clientgroup = Instantiate(clientgroupPrefab, (GameObject.Find("ClientGroups")).transform) as GameObject;
                    dist.clientgroups[i] = clientgroup.GetComponent<ClientGroup>();
                    // Each new group is also appended to empty_groups. With exactly 15 districts,
                    // that adds 15 × 12 = 180 entries per call. This method only appends to the
                    // list and never clears it.
                    empty_groups.Add(clientgroup.GetComponent<ClientGroup>());
                }
            }

            // At least eleven job slots are needed. Slot 0 gets an empty name and zero time
            // further down, and slots 1 to 10 are the named jobs.
            for (int i = 0; i < jobs.Length; i++)
            {
                job = Instantiate(jobPrefab, (GameObject.Find("Jobs")).transform) as GameObject;
                jobs[i] = job.GetComponent<Job>();
            }

            // At least seven agent-action slots are needed. As with jobs, slot 0 gets an empty
            // name and cost 0, and slots 1 to 6 are the named actions.
            for (int i = 0; i < aactions.Length; i++)
            {
                aaction = Instantiate(aactionPrefab, (GameObject.Find("AgentActions")).transform) as GameObject;
                aactions[i] = aaction.GetComponent<AgentAction>();
            }

            // The player's company is always slot 0, and its name comes from player_company_name.
            // The language branches below rename only slots 1 to 6, so the player's chosen name is
            // never overwritten.
            companies[0].company_name = player_company_name;
            // pl links a company to its owner object. Slot 0 gets player, and slots 1 to 6 get
            // enemies[0] to enemies[5], so the two arrays are offset by one.
            companies[0].pl = player;

            // Logos use the same index as the company, so companylogos needs at least seven
            // entries.
            companies[0].companySprite = companylogos[0];

            // Rival company i takes enemies[i - 1] and companylogos[i]. For example, company 4
            // gets enemies[3] and companylogos[4].
            companies[1].pl = enemies[0];
            companies[1].companySprite = companylogos[1];

            companies[2].pl = enemies[1];
            companies[2].companySprite = companylogos[2];

            companies[3].pl = enemies[2];
            companies[3].companySprite = companylogos[3];

            companies[4].pl = enemies[3];
            companies[4].companySprite = companylogos[4];

            companies[5].pl = enemies[4];
            companies[5].companySprite = companylogos[5];

            companies[6].pl = enemies[5];
            companies[6].companySprite = companylogos[6];

            // Languages are chosen by the first match, tested in the order Russian, English,
            // German, French, Spanish. If several flags are true, the earliest wins. If none is
            // true, every name in this chain is skipped and keeps its prefab value. Five more
            // chains of the same shape follow, and a new language has to be added to all of them.
            if (_russian)
            {
                // Only the rival company names are localised. Every branch fills the same slots,
                // so a branch that misses one would leave that slot at its prefab value.
                companies[1].company_name = "Братья-козлята";
                companies[2].company_name = "Алконавтика";
                companies[3].company_name = "Демидoff";
                companies[4].company_name = "Старая таверна";
                companies[5].company_name = "Бочонок эля";
                companies[6].company_name = "Веселый пивовар";

                // Colour names go to indexes 0 to 2 in every language. Sorts are linked to a
                // colour by reference, not by its text, so renaming a colour changes no recipe.
                colors[0].color_name = "Светлое пиво";
                colors[1].color_name = "Темное пиво";
                colors[2].color_name = "Пиво смешанного цвета";

                // Category names are set for all four slots in every language. The category a sort
                // or group uses is fixed by index further down.
                categories[0].category_name = "Обычное";
                categories[1].category_name = "Отборное";
                categories[2].category_name = "Элитное";
                categories[3].category_name = "Эксклюзивное";

                // Malt naming starts at index 1, and slot 0 stays unnamed in every language. That
                // matches slot 0's use as the filler for unused recipe positions.
                malttypes[1].malt_name = "Ячмень";
                malttypes[2].malt_name = "Кукуруза";
                malttypes[3].malt_name = "Пшеница";
                malttypes[4].malt_name = "Рожь";
                malttypes[5].malt_name = "Рис";

                // Hop and yeast names cover slots 0 to 2 with no gaps, unlike malt and additives,
                // because every recipe uses a real hop and a real yeast.
                hoptypes[0].hop_name = "Обычный хмель";
                hoptypes[1].hop_name = "Отборный хмель";
                hoptypes[2].hop_name = "Элитный хмель";

                yeasttypes[0].yeast_name = "Обычные дрожжи";
                yeasttypes[1].yeast_name = "Отборные дрожжи";
                yeasttypes[2].yeast_name = "Элитные дрожжи";

                // Additive names start at index 1, leaving slot 0 unnamed as with malt. In every
                // branch these are the last names set before the icon and price section.
                additypes[1].addi_name = "Сахар";
                additypes[2].addi_name = "Фрукты";
                additypes[3].addi_name = "Пряности";
            }
            else if (_english)
            {
                companies[1].company_name = "Goat Brothers";
                companies[2].company_name = "Alconautics";
                companies[3].company_name = "Demidoff";
                companies[4].company_name = "Old Tavern";
                companies[5].company_name = "Keg of Beer";
                companies[6].company_name = "Jolly Brewer";

                colors[0].color_name = "Pale beer";
                colors[1].color_name = "Dark beer";
                colors[2].color_name = "Mixed color beer";

                categories[0].category_name = "Cheap";
                categories[1].category_name = "Premium";
                categories[2].category_name = "Special";
                categories[3].category_name = "Exclusive";

                malttypes[1].malt_name = "Barley";
                malttypes[2].malt_name = "Corn";
                malttypes[3].malt_name = "Wheat";
                malttypes[4].malt_name = "Rye";
                malttypes[5].malt_name = "Rice";

                hoptypes[0].hop_name = "Cheap hop";
                hoptypes[1].hop_name = "Premium hop";
                hoptypes[2].hop_name = "Special hop";

                yeasttypes[0].yeast_name = "Cheap yeast";
                yeasttypes[1].yeast_name = "Premium yeast";
                yeasttypes[2].yeast_name = "Special yeast";

                additypes[1].addi_name = "Sugar";
                additypes[2].addi_name = "Fruits";
                additypes[3].addi_name = "Spices";
            }
            else if (_german)
            {
                companies[1].company_name = "Ziege-Brüder";
                companies[2].company_name = "Alkonautik";
                companies[3].company_name = "Demidoff";
                companies[4].company_name = "Alte Taverne";
                companies[5].company_name = "Fass Bier";
                companies[6].company_name = "Fröhlicher Brauer";

                colors[0].color_name = "Helles Bier";
                colors[1].color_name = "Dunkles Bier";
                colors[2].color_name = "Gemischte Farbe Bier";

                categories[0].category_name = "Billiges";
                categories[1].category_name = "Premium";
                categories[2].category_name = "Besonderes";
                categories[3].category_name = "Exklusives";

                malttypes[1].malt_name = "Gerste";
                malttypes[2].malt_name = "Mais";
                malttypes[3].malt_name = "Weizen";
                malttypes[4].malt_name = "Roggen";
                malttypes[5].malt_name = "Reis";

                hoptypes[0].hop_name = "Billiger Hopfen";
                hoptypes[1].hop_name = "Premium Hopfen";
                hoptypes[2].hop_name = "Besonderer Hopfen";

                yeasttypes[0].yeast_name = "Billige Bierhefe";
                yeasttypes[1].yeast_name = "Premium Bierhefe";
                yeasttypes[2].yeast_name = "Besondere Bierhefe";

                additypes[1].addi_name = "Zucker";
                additypes[2].addi_name = "Früchte";
                additypes[3].addi_name = "Gewürz";
            }
            else if (_french)
            {
                companies[1].company_name = "Frères-Chèvres";
                companies[2].company_name = "Alcoolnautique";
                companies[3].company_name = "Demidoff";
                companies[4].company_name = "Vieille Taverne";
                companies[5].company_name = "Baril de Bière";
                companies[6].company_name = "Joyeux Brasseur";

                colors[0].color_name = "Bière blonde";
                colors[1].color_name = "Bière brune";
                colors[2].color_name = "Bière de couleur mélangée";

                categories[0].category_name = "Bon marché";
                categories[1].category_name = "Premium";
                categories[2].category_name = "Spéciale";
                categories[3].category_name = "Exclusive";

                malttypes[1].malt_name = "Orge";
                malttypes[2].malt_name = "Maïs";
                malttypes[3].malt_name = "Blé";
                malttypes[4].malt_name = "Seigle";
                malttypes[5].malt_name = "Riz";

                hoptypes[0].hop_name = "Houblon bon marché";
                hoptypes[1].hop_name = "Houblon premium";
                hoptypes[2].hop_name = "Houblon spécial";

                yeasttypes[0].yeast_name = "Levure bon marché";
                yeasttypes[1].yeast_name = "Levure premium";
                yeasttypes[2].yeast_name = "Levure spécial";

                additypes[1].addi_name = "Sucre";
                additypes[2].addi_name = "Fruits";
                additypes[3].addi_name = "Épices";
            }
            else if (_spanish)
            {
                companies[1].company_name = "Hermanos Cabritos";
                companies[2].company_name = "Alconáutica";
                companies[3].company_name = "Demidoff";
                companies[4].company_name = "Antigua taberna";
                companies[5].company_name = "Barril de Ale";
                companies[6].company_name = "Alegre Cervecero";

                colors[0].color_name = "Cerveza pálida";
                colors[1].color_name = "Cerveza oscura";
                colors[2].color_name = "Cerveza de color mezclado";

                categories[0].category_name = "Barato";
                categories[1].category_name = "Premium";
                categories[2].category_name = "Especial";
                categories[3].category_name = "Exclusivo";

                malttypes[1].malt_name = "Cebada";
                malttypes[2].malt_name = "Maíz";
                malttypes[3].malt_name = "Trigo";
                malttypes[4].malt_name = "Centeno";
                malttypes[5].malt_name = "Arroz";

                hoptypes[0].hop_name = "Lúpulo barato";
                hoptypes[1].hop_name = "Lúpulo premium";
                hoptypes[2].hop_name = "Lúpulo especial";

                yeasttypes[0].yeast_name = "Levadura barata";
                yeasttypes[1].yeast_name = "Levadura premium";
                yeasttypes[2].yeast_name = "Levadura especial";

                additypes[1].addi_name = "Azúcar";
                additypes[2].addi_name = "Frutos";
                additypes[3].addi_name = "Especias";
            }
			
			
			// Icons are set outside the language chain, so they are assigned even when no language
			// flag is true. Each icon array is indexed in step with its catalogue array:
			// coloricons[i] goes to colors[i], categoryicons[i] to categories[i], and so on.
			colors[0].colorSprite = coloricons[0];
			colors[1].colorSprite = coloricons[1];
			colors[2].colorSprite = coloricons[2];
			
			// All four category icons come from categoryicons[0] to categoryicons[3], so that
			// array needs at least four entries.
			categories[0].categorySprite = categoryicons[0];
			categories[1].categorySprite = categoryicons[1];
			categories[2].categorySprite = categoryicons[2];
			categories[3].categorySprite = categoryicons[3];

			// Malt slot 0 gets an icon but no price, so its malt_price keeps the prefab's value.
			malttypes[0].maltSprite = malticons[0];
			
			// Malt prices are 6 for slots 1, 4 and 5 and 4 for slots 2 and 3. These are per-type
			// values. How many of a recipe's eight malt positions use each type is set in the
			// recipe blocks below.
			malttypes[1].malt_price = 6;
			malttypes[1].maltSprite = malticons[1];
			
			malttypes[2].malt_price = 4;
			malttypes[2].maltSprite = malticons[2];
			
			malttypes[3].malt_price = 4;
			malttypes[3].maltSprite = malticons[3];
			
			malttypes[4].malt_price = 6;
			malttypes[4].maltSprite = malticons[4];
			
			malttypes[5].malt_price = 6;
			malttypes[5].maltSprite = malticons[5];
			
			// Hops and yeasts use the same price ladder: slot 0 costs 4, slot 1 costs 8 and slot 2
			// costs 12, so each step adds 4.
			hoptypes[0].hop_price = 4;
			hoptypes[0].hopSprite = hopicons[0];
			
			hoptypes[1].hop_price = 8;
			hoptypes[1].hopSprite = hopicons[1];
			
			hoptypes[2].hop_price = 12;
			hoptypes[2].hopSprite = hopicons[2];

			// The yeast prices repeat the hop ladder exactly, so a recipe's yeast and hop of the
			// same index cost the same.
			yeasttypes[0].yeast_price = 4;
			yeasttypes[0].yeastSprite = yeasticons[0];
			
			yeasttypes[1].yeast_price = 8;
			yeasttypes[1].yeastSprite = yeasticons[1];
			
			yeasttypes[2].yeast_price = 12;
			yeasttypes[2].yeastSprite = yeasticons[2];
			
			// Additive slot 0 again gets only a sprite. Slots 1 to 3 cost 4, 8 and 6, so additive
			// prices do not rise with index the way hop and yeast prices do.
			additypes[0].addiSprite = addiicons[0];
			
			additypes[1].addi_price = 4;
			additypes[1].addiSprite = addiicons[1];
			
			additypes[2].addi_price = 8;
			additypes[2].addiSprite = addiicons[2];
			
			additypes[3].addi_price = 6;
			additypes[3].addiSprite = addiicons[3];

            // Sort names are localised in a second chain with the same flag order. In every
            // branch, indexes 1 to 69 are written first and index 0 last. The order does not
            // change the result, because each slot is written once.
            if (_russian)
            {
                sorts[1].sort_name = "Солодовый ликер";
                sorts[2].sort_name = "Светлый лагер";
                sorts[3].sort_name = "Экспортный лагер";
                sorts[4].sort_name = "Пшеничный эль";
                sorts[5].sort_name = "Пилс";
                sorts[6].sort_name = "Новоприморский пэйл эль";
                sorts[7].sort_name = "Кислый эль";
                sorts[8].sort_name = "Горький эль";
                sorts[9].sort_name = "APA";
                sorts[10].sort_name = "IPA";
                sorts[11].sort_name = "Хеллес";
                sorts[12].sort_name = "Келлербир";
                sorts[13].sort_name = "Мартовское пиво";
                sorts[14].sort_name = "Монастырское пиво";
                sorts[15].sort_name = "Специальное рисовое пиво";
                sorts[16].sort_name = "Рисовый эль";
                sorts[17].sort_name = "Домашнее пиво";
                sorts[18].sort_name = "Золотой эль";
                sorts[19].sort_name = "Игристое пиво";
                sorts[20].sort_name = "Белый эль";
                sorts[21].sort_name = "Кёльш";
                sorts[22].sort_name = "Чистый эль";
                sorts[23].sort_name = "Амброзия";

                sorts[24].sort_name = "Темный лагер";
                sorts[25].sort_name = "Темный эль";
                sorts[26].sort_name = "Крепкий темный эль";
                sorts[27].sort_name = "Сухой стаут";
                sorts[28].sort_name = "Сладкий стаут";
                sorts[29].sort_name = "Легкий портер";
                sorts[30].sort_name = "Дункель";
                sorts[31].sort_name = "Бок";
                sorts[32].sort_name = "Кофейный стаут";
                sorts[33].sort_name = "Портер";
                sorts[34].sort_name = "Крепкий ржаной эль";
                sorts[35].sort_name = "Имперский стаут";
                sorts[36].sort_name = "Ореховый эль";
                sorts[37].sort_name = "Черный лагер";
                sorts[38].sort_name = "Двойной бок";
                sorts[39].sort_name = "Альт";
                sorts[40].sort_name = "Айсбок";
                sorts[41].sort_name = "Мягкий темный эль";
                sorts[42].sort_name = "Праздничный эль";
                sorts[43].sort_name = "Травяное пиво";
                sorts[44].sort_name = "Паровое новоприморское пиво";
                sorts[45].sort_name = "Копченое пиво";
                sorts[46].sort_name = "Медос";

                sorts[47].sort_name = "Новоприморский ёрш";
                sorts[48].sort_name = "Янтарный эль";
                sorts[49].sort_name = "Новоприморское ржаное пиво";
                sorts[50].sort_name = "Рисовый лагер";
                sorts[51].sort_name = "Красный эль";
                sorts[52].sort_name = "Хлебный эль";
                sorts[53].sort_name = "Сладкий янтарный лагер";
                sorts[54].sort_name = "Горький янтарный лагер";
                sorts[55].sort_name = "Фруктовый стаут";
                sorts[56].sort_name = "Цитрусовый эль";
                sorts[57].sort_name = "Классический ламбик";
                sorts[58].sort_name = "Сладкий выдержанный эль";
                sorts[59].sort_name = "Крепкий шоколадный эль";
                sorts[60].sort_name = "Вишневое пиво";
                sorts[61].sort_name = "Фруктовый ламбик";
                sorts[62].sort_name = "Смешанный ламбик";
                sorts[63].sort_name = "Сладкий ламбик";
                sorts[64].sort_name = "Крепкий коричневый эль";
                sorts[65].sort_name = "Милкшейк";
                sorts[66].sort_name = "Пшеничный лагер";
                sorts[67].sort_name = "Можжевеловое пиво";
                sorts[68].sort_name = "Тройной эль";
                sorts[69].sort_name = "Нектар";

                // Slot 0 is named apart from slots 1 to 69 in every branch. This matches how it is
                // handled below: it gets no recipe, ranges or difficulty.
                sorts[0].sort_name = "Пойло";
            }
            else if (_english)
            {
                // Indexes 9 and 10 carry the same text in every language branch. The rest of the
                // English branch mirrors the Russian slot by slot.
                sorts[1].sort_name = "Malt Liquor";
                sorts[2].sort_name = "Pale Lager";
                sorts[3].sort_name = "Export Lager";
                sorts[4].sort_name = "Wheat Ale";
                sorts[5].sort_name = "Pils";
                sorts[6].sort_name = "Novoprimorsk Pale Ale";
                sorts[7].sort_name = "Sour Ale";
                sorts[8].sort_name = "Bitter Ale";
                sorts[9].sort_name = "APA";
                sorts[10].sort_name = "IPA";
                sorts[11].sort_name = "Helles Lager";
                sorts[12].sort_name = "Kellerbier";
                sorts[13].sort_name = "Mӓrzen";
                sorts[14].sort_name = "Monastic Beer";
                sorts[15].sort_name = "Special Rice Beer";
                sorts[16].sort_name = "Rice Ale";
                sorts[17].sort_name = "Homemade Beer";
                sorts[18].sort_name = "Golden Ale";
                sorts[19].sort_name = "Sparkling Beer";
                sorts[20].sort_name = "Blonde Ale";
                sorts[21].sort_name = "Kӧlsch";
                sorts[22].sort_name = "Pure Ale";
                sorts[23].sort_name = "Ambrosia";

                sorts[24].sort_name = "Dark Lager";
                sorts[25].sort_name = "Dark Ale";
                sorts[26].sort_name = "Strong Dark Ale";
                sorts[27].sort_name = "Dry Stout";
                sorts[28].sort_name = "Sweet Stout";
                sorts[29].sort_name = "Light Porter";
                sorts[30].sort_name = "Dunkel";
                sorts[31].sort_name = "Bockbier";
                sorts[32].sort_name = "Coffee Stout";
                sorts[33].sort_name = "Porter";
                sorts[34].sort_name = "Strong Rye Ale";
                sorts[35].sort_name = "Imperial Stout";
                sorts[36].sort_name = "Nut Brown Ale";
                sorts[37].sort_name = "Black Lager";
                sorts[38].sort_name = "Double Bock";
                sorts[39].sort_name = "Alt";
                sorts[40].sort_name = "Ice Bock";
                sorts[41].sort_name = "Mild Dark Ale";
                sorts[42].sort_name = "Festive Ale";
                sorts[43].sort_name = "Herbal Beer";
                sorts[44].sort_name = "Novoprimorsk Steam Beer";
                sorts[45].sort_name = "Rauchbier";
                sorts[46].sort_name = "Medos";

                sorts[47].sort_name = "Novoprimorsk Hooch";
                sorts[48].sort_name = "Amber Ale";
                sorts[49].sort_name = "Novoprimorsk Rye Beer";
                sorts[50].sort_name = "Rice Lager";
                sorts[51].sort_name = "Red Ale";
                sorts[52].sort_name = "Bread Ale";
                sorts[53].sort_name = "Sweet Amber Lager";
                sorts[54].sort_name = "Bitter Amber Lager";
                sorts[55].sort_name = "Fruit Stout";
                sorts[56].sort_name = "Citrus Ale";
                sorts[57].sort_name = "Classic Lambic";
                sorts[58].sort_name = "Sweet Aged Ale";
                sorts[59].sort_name = "Strong Chocolate Ale";
                sorts[60].sort_name = "Cherry Beer";
                sorts[61].sort_name = "Fruit Lambic";
                sorts[62].sort_name = "Mixed Lambic";
                sorts[63].sort_name = "Sweet Lambic";
                sorts[64].sort_name = "Strong Brown Ale";
                sorts[65].sort_name = "Milkshake Beer";
                sorts[66].sort_name = "Wheat Lager";
                sorts[67].sort_name = "Juniper Beer";
                sorts[68].sort_name = "Triple Ale";
                sorts[69].sort_name = "Nectar";

                // As in every branch, slot 0's name is written last and on its own.
                sorts[0].sort_name = "Swill";
            }
            else if (_german)
            {
                // The German branch fills the same 70 slots. Several entries keep the same text as
                // the English branch.
                sorts[1].sort_name = "Malzlikör";
                sorts[2].sort_name = "Pale Lager";
                sorts[3].sort_name = "Export Lager";
                sorts[4].sort_name = "Weizen Ale";
                sorts[5].sort_name = "Pils";
                sorts[6].sort_name = "Novoprimorsker Pale Ale";
                sorts[7].sort_name = "Herb Ale";
                sorts[8].sort_name = "Bitter Ale";
                sorts[9].sort_name = "APA";
                sorts[10].sort_name = "IPA";
                sorts[11].sort_name = "Hell";
                sorts[12].sort_name = "Kellerbier";
                sorts[13].sort_name = "Mӓrzen";
                sorts[14].sort_name = "Klosterbier";
                sorts[15].sort_name = "Spezielles Reisbier";
                sorts[16].sort_name = "Reis Ale";
                sorts[17].sort_name = "Hausgemachtes Bier";
                sorts[18].sort_name = "Golden Ale";
                sorts[19].sort_name = "Sekt Bier";
                sorts[20].sort_name = "Weiß Ale";
                sorts[21].sort_name = "Kӧlsch";
                sorts[22].sort_name = "Rein Ale";
                sorts[23].sort_name = "Ambrosia";

                sorts[24].sort_name = "Dark Lager";
                sorts[25].sort_name = "Dark Ale";
                sorts[26].sort_name = "Stark Dark Ale";
                sorts[27].sort_name = "Dry Stout";
                sorts[28].sort_name = "Süß Stout";
                sorts[29].sort_name = "Leichter Porter";
                sorts[30].sort_name = "Dunkel";
                sorts[31].sort_name = "Bockbier";
                sorts[32].sort_name = "Kaffee Stout";
                sorts[33].sort_name = "Porter";
                sorts[34].sort_name = "Stark Roggen Ale";
                sorts[35].sort_name = "Imperial Stout";
                sorts[36].sort_name = "Nuss Ale";
                sorts[37].sort_name = "Schwarzbier";
                sorts[38].sort_name = "Doppelbосk";
                sorts[39].sort_name = "Altbier";
                sorts[40].sort_name = "Eisbock";
                sorts[41].sort_name = "Mild Dark Ale";
                sorts[42].sort_name = "Festbier";
                sorts[43].sort_name = "Kräuterbier";
                sorts[44].sort_name = "Novoprimorsker Gedämpftes Bier";
                sorts[45].sort_name = "Rauchbier";
                sorts[46].sort_name = "Medos";

                sorts[47].sort_name = "Novoprimorsker Schnaps";
                sorts[48].sort_name = "Bernsteinen Ale";
                sorts[49].sort_name = "Novoprimorsker Roggenbier";
                sorts[50].sort_name = "Reis Lager";
                sorts[51].sort_name = "Rot Ale";
                sorts[52].sort_name = "Brot Ale";
                sorts[53].sort_name = "Süß Bernsteinen Lager";
                sorts[54].sort_name = "Bitter Bernsteinen Lager";
                sorts[55].sort_name = "Fruchtig Stout";
                sorts[56].sort_name = "Zitrus Ale";
                sorts[57].sort_name = "Klassische Lambic";
                sorts[58].sort_name = "Süß Gereifter Ale";
                sorts[59].sort_name = "Stark Schokoladen Ale";
                sorts[60].sort_name = "Kirschbier";
                sorts[61].sort_name = "Fruchtig Lambic";
                sorts[62].sort_name = "Gemischt Lambic";
                sorts[63].sort_name = "Süß Lambic";
                sorts[64].sort_name = "Stark Braun Ale";
                sorts[65].sort_name = "Milchshake Bier";
                sorts[66].sort_name = "Weizen Lager";
                sorts[67].sort_name = "Wacholderbier";
                sorts[68].sort_name = "Dreifach Ale";
                sorts[69].sort_name = "Nectar";

                sorts[0].sort_name = "Gesöff";
            }
            else if (_french)
            {
                // The French branch fills the same 70 slots, ending with slot 0.
                sorts[1].sort_name = "Liqueur de Malt";
                sorts[2].sort_name = "Lager Blonde";
                sorts[3].sort_name = "Lager Exporté";
                sorts[4].sort_name = "Ale de Blé";
                sorts[5].sort_name = "Pils";
                sorts[6].sort_name = "Ale Blonde de Novoprimorsk";
                sorts[7].sort_name = "Ale Aigre";
                sorts[8].sort_name = "Ale Amer";
                sorts[9].sort_name = "APA";
                sorts[10].sort_name = "IPA";
                sorts[11].sort_name = "Helles";
                sorts[12].sort_name = "Kellerbier";
                sorts[13].sort_name = "Märzen";
                sorts[14].sort_name = "Bière Monastique";
                sorts[15].sort_name = "Bière de Riz Spéciale";
                sorts[16].sort_name = "Ale de Riz";
                sorts[17].sort_name = "Bière Maison";
                sorts[18].sort_name = "Ale Doré";
                sorts[19].sort_name = "Bière Pétillante";
                sorts[20].sort_name = "Ale Blanc";
                sorts[21].sort_name = "Kӧlsch";
                sorts[22].sort_name = "Ale Pur";
                sorts[23].sort_name = "Ambroisie";

                sorts[24].sort_name = "Lager Brune";
                sorts[25].sort_name = "Ale Brune";
                sorts[26].sort_name = "Ale Brune Forte";
                sorts[27].sort_name = "Stout Sec";
                sorts[28].sort_name = "Stout Sucré";
                sorts[29].sort_name = "Porter Légère";
                sorts[30].sort_name = "Dunkel";
                sorts[31].sort_name = "Bock";
                sorts[32].sort_name = "Stout de Café";
                sorts[33].sort_name = "Porter";
                sorts[34].sort_name = "Ale de Seigle Forte";
                sorts[35].sort_name = "Stout Impérial";
                sorts[36].sort_name = "Ale de Noisette";
                sorts[37].sort_name = "Lager Noire";
                sorts[38].sort_name = "Double Bock";
                sorts[39].sort_name = "Alt";
                sorts[40].sort_name = "Eisbock";
                sorts[41].sort_name = "Ale Brune Doux";
                sorts[42].sort_name = "Ale Festive";
                sorts[43].sort_name = "Bière Aux Herbes";
                sorts[44].sort_name = "Bière Vapeur de Novoprimorsk";
                sorts[45].sort_name = "Bière Fumée";
                sorts[46].sort_name = "Miel Bière";

                sorts[47].sort_name = "Tord-boyaux de Novoprimorsk";
                sorts[48].sort_name = "Ambre Ale";
                sorts[49].sort_name = "Bière de Seigle de Novoprimorsk";
                sorts[50].sort_name = "Lager de Riz";
                sorts[51].sort_name = "Ale Rouge";
                sorts[52].sort_name = "Ale de Pain";
                sorts[53].sort_name = "Doux Ambre Lager";
                sorts[54].sort_name = "Ambre Amer Lager";
                sorts[55].sort_name = "Stout aux Fruits";
                sorts[56].sort_name = "Ale aux Agrumes";
                sorts[57].sort_name = "Lambic Classique";
                sorts[58].sort_name = "Sweet Âgés de Bière";
                sorts[59].sort_name = "Ale au Chocolat Forte";
                sorts[60].sort_name = "Bière aux Cerises";
                sorts[61].sort_name = "Lambic Fruité";
                sorts[62].sort_name = "Lambic Mixte";
                sorts[63].sort_name = "Lambic Sucré";
                sorts[64].sort_name = "Ale Brun Forte";
                sorts[65].sort_name = "Milkshake";
                sorts[66].sort_name = "Lager de Blé";
                sorts[67].sort_name = "Bière de Genièvre";
                sorts[68].sort_name = "Triple Ale";
                sorts[69].sort_name = "Nectar";

                sorts[0].sort_name = "Barbotage";
            }
            else if (_spanish)
            {
                // The Spanish branch fills the same 70 slots. It is the last alternative in this
                // chain.
                sorts[1].sort_name = "Licor de Malta";
                sorts[2].sort_name = "Lager Pálida";
                sorts[3].sort_name = "Lager de Exportación";
                sorts[4].sort_name = "Ale de Trigo";
                sorts[5].sort_name = "Pils";
                sorts[6].sort_name = "Ale Pálida de Novoprimorsk";
                sorts[7].sort_name = "Ale Acerbo";
                sorts[8].sort_name = "Ale Amargo";
                sorts[9].sort_name = "APA";
                sorts[10].sort_name = "IPA";
                sorts[11].sort_name = "Helles";
                sorts[12].sort_name = "Kellerbier";
                sorts[13].sort_name = "Märzen";
                sorts[14].sort_name = "Cerveza del Monasterio";
                sorts[15].sort_name = "Cerveza de Arroz Especial";
                sorts[16].sort_name = "Ale de Arroz";
                sorts[17].sort_name = "Casero Cerveza";
                sorts[18].sort_name = "Ale Dorado";
                sorts[19].sort_name = "Cerveza Espumosa";
                sorts[20].sort_name = "Ale Blanco";
                sorts[21].sort_name = "Kӧlsch";
                sorts[22].sort_name = "Ale Puro";
                sorts[23].sort_name = "Ambrosía";

                sorts[24].sort_name = "Lager Oscura";
                sorts[25].sort_name = "Ale Oscura";
                sorts[26].sort_name = "Ale Fuerte Oscuro";
                sorts[27].sort_name = "Stout Seco";
                sorts[28].sort_name = "Stout Dulce";
                sorts[29].sort_name = "Porter Ligero";
                sorts[30].sort_name = "Dunkel";
                sorts[31].sort_name = "Bock";
                sorts[32].sort_name = "Stout de Café";
                sorts[33].sort_name = "Porter";
                sorts[34].sort_name = "Ale Fuerte Centeno";
                sorts[35].sort_name = "Stout Imperial";
                sorts[36].sort_name = "Ale de Nuez";
                sorts[37].sort_name = "Lager Negro";
                sorts[38].sort_name = "Doble Bock";
                sorts[39].sort_name = "Alt";
                sorts[40].sort_name = "Eisbock";
                sorts[41].sort_name = "Ale Suave Oscuro";
                sorts[42].sort_name = "Ale de Fiesta";
                sorts[43].sort_name = "Cerveza de Hierbas";
                sorts[44].sort_name = "Cerveza de Vapor de Novoprimorsk";
                sorts[45].sort_name = "Cerveza Ahumada";
                sorts[46].sort_name = "Medos";

                sorts[47].sort_name = "Hooch de Novoprimorsk";
                sorts[48].sort_name = "Ale Ámbar";
                sorts[49].sort_name = "Cerveza de Centeno de Novoprimorsk";
                sorts[50].sort_name = "Lager de Arroz";
                sorts[51].sort_name = "Ale Rojo";
                sorts[52].sort_name = "Ale de Pan";
                sorts[53].sort_name = "Lager Ámbar Dulce";
                sorts[54].sort_name = "Lager Ámbar Amargo";
                sorts[55].sort_name = "Stout de Frutas";
                sorts[56].sort_name = "Ale de Cítrica";
                sorts[57].sort_name = "Lambic Clásico";
                sorts[58].sort_name = "Ale Añejo Dulce";
                sorts[59].sort_name = "Ale de Chocolate Fuerte";
                sorts[60].sort_name = "Cerveza de Cereza";
                sorts[61].sort_name = "Lambic de Frutas";
                sorts[62].sort_name = "Lambic Mezclado";
                sorts[63].sort_name = "Lambic Dulce";
                sorts[64].sort_name = "Ale Fuerte Marrón";
                sorts[65].sort_name = "Milkshake";
                sorts[66].sort_name = "Lager de Trigo";
                sorts[67].sort_name = "Cerveza de Enebro";
                sorts[68].sort_name = "Ale Triple";
                sorts[69].sort_name = "Néctar";

                sorts[0].sort_name = "Brebaje";
            }
			
			

			// The recipe blocks start here, outside any language branch, so recipes are the same
			// in every language. Each block sets colour and category references, difficulty,
			// fix_srok, three two-element ranges, fix_price, eight malt positions, one hop, one
			// yeast, two additive positions and two sprites. A new sort needs every one of these,
			// or the missing fields keep prefab values.
			sorts[1].sort_color = colors[0];
			sorts[1].sort_category = categories[0];
			// difficult sets prepare_srok in the loop after the recipes: 1 gives 24, 2 or 3 give
			// 48, 4 or 5 give 72, 6 or 7 give 96, and anything else gives 120. So this sort, at
			// difficulty 1, ends with prepare_srok 24.
			sorts[1].difficult = 1;
			// In every recipe set here, fix_srok follows difficulty: 264 for 1, 240 for 2, 216 for
			// 3 and 4, 192 for 5 and 6, 168 for 7 and 144 for 8. Keep that link when editing a
			// recipe so it stays consistent with the rest.
			sorts[1].fix_srok = 264;
			// sort_alcohol, sort_sweetness and sort_creativity are [low, high] pairs, and every
			// value set here lies between 0 and 100. In each recipe, index 0 is never above index
			// 1. A pair with both ends equal, like sweetness 70 to 70 here, pins the value to a
			// single point.
			sorts[1].sort_alcohol[0] = 35;
			sorts[1].sort_alcohol[1] = 60;
			sorts[1].sort_sweetness[0] = 70;
			sorts[1].sort_sweetness[1] = 70;
			// Creativity 0 to 0 gives this sort a zero-width range at the very bottom.
			sorts[1].sort_creativity[0] = 0;
			sorts[1].sort_creativity[1] = 0; 	
			// fix_price rises with difficulty in these blocks: 2 at difficulty 1, 2.5 at 2, 3 or
			// 3.5 at 3, 3.5 at 4, 4 at 5, 4.5 at 6, 5 at 7 and 7 at 8.
			sorts[1].fix_price = 2;
			// The eight malt positions are filled from the front with real grains and padded with
			// malttypes[0]. Here that is four positions of malttypes[1] and four filler positions.
			// Each position references a shared MaltType component, so changing a malt type
			// affects every recipe that points at it.
			sorts[1].malt_type[0] = malttypes[1];
			sorts[1].malt_type[1] = malttypes[1];
			sorts[1].malt_type[2] = malttypes[1];
			sorts[1].malt_type[3] = malttypes[1];
			sorts[1].malt_type[4] = malttypes[0];
			sorts[1].malt_type[5] = malttypes[0];
			sorts[1].malt_type[6] = malttypes[0];
			sorts[1].malt_type[7] = malttypes[0];
			// One hop and one yeast per recipe, each a reference into the three-slot arrays filled
			// above. Here both are slot 0, the cheapest at 4 each.
			sorts[1].hop_type = hoptypes[0];
			sorts[1].yeast_type = yeasttypes[0];
			// There are two additive positions, and here both hold the filler slot 0.
			sorts[1].addi_type[0] = additypes[0];
			sorts[1].addi_type[1] = additypes[0];
			// cupSprite and logoSprite come from sorticons and sortlogos at the same index as the
			// sort, so both arrays need at least 70 entries.
			sorts[1].cupSprite = sorticons[1];
            sorts[1].logoSprite = sortlogos[1];

            // The malt positions mix two grains: two of malttypes[1], three of malttypes[2], then
            // three filler positions. Each grain sits in one unbroken run, as in the other mixed
            // recipes here. With difficulty 2 the loop below gives prepare_srok 48.
            sorts[2].sort_color = colors[0];
			sorts[2].sort_category = categories[0];
			sorts[2].difficult = 2;
			sorts[2].fix_srok = 240;
			sorts[2].sort_alcohol[0] = 5;
			sorts[2].sort_alcohol[1] = 25;
			sorts[2].sort_sweetness[0] = 40;
			sorts[2].sort_sweetness[1] = 60;
			sorts[2].sort_creativity[0] = 0;
			sorts[2].sort_creativity[1] = 0;
			sorts[2].fix_price = 2.5f;
			sorts[2].malt_type[0] = malttypes[1];
			sorts[2].malt_type[1] = malttypes[1];
			sorts[2].malt_type[2] = malttypes[2];
			sorts[2].malt_type[3] = malttypes[2];
			sorts[2].malt_type[4] = malttypes[2];
			sorts[2].malt_type[5] = malttypes[0];
			sorts[2].malt_type[6] = malttypes[0];
			sorts[2].malt_type[7] = malttypes[0];
			sorts[2].hop_type = hoptypes[0];
			sorts[2].yeast_type = yeasttypes[0];
			sorts[2].addi_type[0] = additypes[0];
			sorts[2].addi_type[1] = additypes[0];
			sorts[2].cupSprite = sorticons[2];
            sorts[2].logoSprite = sortlogos[2];

            // Difficulty 2, so prepare_srok comes out at 48. Alcohol 40 to 65 and sweetness 40 to
            // 60 are 25 and 20 wide, while creativity 0 to 0 is a single point. Malt is three of
            // slot 1 and one of slot 2.
            sorts[3].sort_color = colors[0];
			sorts[3].sort_category = categories[0];
			sorts[3].difficult = 2;
			sorts[3].fix_srok = 240;
			sorts[3].sort_alcohol[0] = 40;
			sorts[3].sort_alcohol[1] = 65;
			sorts[3].sort_sweetness[0] = 40;
			sorts[3].sort_sweetness[1] = 60;
			sorts[3].sort_creativity[0] = 0;
			sorts[3].sort_creativity[1] = 0;
			sorts[3].fix_price = 2.5f;
			sorts[3].malt_type[0] = malttypes[1];
			sorts[3].malt_type[1] = malttypes[1];
			sorts[3].malt_type[2] = malttypes[1];
			sorts[3].malt_type[3] = malttypes[2];
			sorts[3].malt_type[4] = malttypes[0];
			sorts[3].malt_type[5] = malttypes[0];
			sorts[3].malt_type[6] = malttypes[0];
			sorts[3].malt_type[7] = malttypes[0];
			sorts[3].hop_type = hoptypes[0];
			sorts[3].yeast_type = yeasttypes[0];
			sorts[3].addi_type[0] = additypes[0];
			sorts[3].addi_type[1] = additypes[0];
			sorts[3].cupSprite = sorticons[3];
            sorts[3].logoSprite = sortlogos[3];

            // Six malt positions use malttypes[3] and two are filler. Creativity is fixed at the
            // single point 30, and sweetness runs 14 to 34.
            sorts[4].sort_color = colors[0];
			sorts[4].sort_category = categories[0];
			sorts[4].difficult = 2;
			sorts[4].fix_srok = 240;
			sorts[4].sort_alcohol[0] = 15;
			sorts[4].sort_alcohol[1] = 35;
			sorts[4].sort_sweetness[0] = 14;
			sorts[4].sort_sweetness[1] = 34;
			sorts[4].sort_creativity[0] = 30;
			sorts[4].sort_creativity[1] = 30;
			sorts[4].fix_price = 2.5f;
			sorts[4].malt_type[0] = malttypes[3];
			sorts[4].malt_type[1] = malttypes[3];
			sorts[4].malt_type[2] = malttypes[3];
			sorts[4].malt_type[3] = malttypes[3];
			sorts[4].malt_type[4] = malttypes[3];
			sorts[4].malt_type[5] = malttypes[3];
			sorts[4].malt_type[6] = malttypes[0];
			sorts[4].malt_type[7] = malttypes[0];
			sorts[4].hop_type = hoptypes[0];
			sorts[4].yeast_type = yeasttypes[0];
			sorts[4].addi_type[0] = additypes[0];
			sorts[4].addi_type[1] = additypes[0];
			sorts[4].cupSprite = sorticons[4];
            sorts[4].logoSprite = sortlogos[4];

            // This is the first recipe at category 1 and difficulty 3. From here category follows
            // difficulty in bands: difficulties 1 and 2 use category 0, 3 to 5 use category 1, 6
            // and 7 use category 2, and 8 uses category 3. It is also the first recipe with
            // hoptypes[1].
            sorts[5].sort_color = colors[0];
			sorts[5].sort_category = categories[1];
			sorts[5].difficult = 3;
			sorts[5].fix_srok = 216;
			sorts[5].sort_alcohol[0] = 15;
			sorts[5].sort_alcohol[1] = 30;
			sorts[5].sort_sweetness[0] = 66;
			sorts[5].sort_sweetness[1] = 81;
			sorts[5].sort_creativity[0] = 0;
			sorts[5].sort_creativity[1] = 10;
			sorts[5].fix_price = 3;
			sorts[5].malt_type[0] = malttypes[1];
			sorts[5].malt_type[1] = malttypes[1];
			sorts[5].malt_type[2] = malttypes[1];
			sorts[5].malt_type[3] = malttypes[1];
			sorts[5].malt_type[4] = malttypes[0];
			sorts[5].malt_type[5] = malttypes[0];
			sorts[5].malt_type[6] = malttypes[0];
			sorts[5].malt_type[7] = malttypes[0];
			sorts[5].hop_type = hoptypes[1];
			sorts[5].yeast_type = yeasttypes[0];
			sorts[5].addi_type[0] = additypes[0];
			sorts[5].addi_type[1] = additypes[0];
			sorts[5].cupSprite = sorticons[5];
            sorts[5].logoSprite = sortlogos[5];

            // Difficulty 3 gives prepare_srok 48 and fix_srok 216. All three ranges are 10 or 15
            // wide, narrower than the 20 to 25 of the difficulty-2 recipes above.
            sorts[6].sort_color = colors[0];
			sorts[6].sort_category = categories[1];
			sorts[6].difficult = 3;
			sorts[6].fix_srok = 216;
			sorts[6].sort_alcohol[0] = 45;
			sorts[6].sort_alcohol[1] = 60;
			sorts[6].sort_sweetness[0] = 70;
			sorts[6].sort_sweetness[1] = 85;
			sorts[6].sort_creativity[0] = 35;
			sorts[6].sort_creativity[1] = 45;
			sorts[6].fix_price = 3;
			sorts[6].malt_type[0] = malttypes[1];
			sorts[6].malt_type[1] = malttypes[1];
			sorts[6].malt_type[2] = malttypes[1];
			sorts[6].malt_type[3] = malttypes[1];
			sorts[6].malt_type[4] = malttypes[0];
			sorts[6].malt_type[5] = malttypes[0];
			sorts[6].malt_type[6] = malttypes[0];
			sorts[6].malt_type[7] = malttypes[0];
			sorts[6].hop_type = hoptypes[1];
			sorts[6].yeast_type = yeasttypes[0];
			sorts[6].addi_type[0] = additypes[0];
			sorts[6].addi_type[1] = additypes[0];
			sorts[6].cupSprite = sorticons[6];
            sorts[6].logoSprite = sortlogos[6];

            // Additive position 0 holds additypes[2] while position 1 keeps the filler. Recipes
            // here that use a single additive always put it first. Difficulty 3 still costs 3.5
            // here, the higher of the two prices used at that difficulty.
            sorts[7].sort_color = colors[0];
			sorts[7].sort_category = categories[1];
			sorts[7].difficult = 3;
			sorts[7].fix_srok = 216;
			sorts[7].sort_alcohol[0] = 55;
			sorts[7].sort_alcohol[1] = 65;
			sorts[7].sort_sweetness[0] = 84;
			sorts[7].sort_sweetness[1] = 99;
			sorts[7].sort_creativity[0] = 19;
			sorts[7].sort_creativity[1] = 34;
			sorts[7].fix_price = 3.5f;
			sorts[7].malt_type[0] = malttypes[1];
			sorts[7].malt_type[1] = malttypes[1];
			sorts[7].malt_type[2] = malttypes[1];
			sorts[7].malt_type[3] = malttypes[1];
			sorts[7].malt_type[4] = malttypes[0];
			sorts[7].malt_type[5] = malttypes[0];
			sorts[7].malt_type[6] = malttypes[0];
			sorts[7].malt_type[7] = malttypes[0];
			sorts[7].hop_type = hoptypes[0];
			sorts[7].yeast_type = yeasttypes[0];
			sorts[7].addi_type[0] = additypes[2];
			sorts[7].addi_type[1] = additypes[0];
			sorts[7].cupSprite = sorticons[7];
            sorts[7].logoSprite = sortlogos[7];

            // Alcohol 5 to 15 is a 10-wide band near the bottom, paired with creativity 40 to 55.
            // The hop is slot 1 at price 8.
            sorts[8].sort_color = colors[0];
			sorts[8].sort_category = categories[1];
			sorts[8].difficult = 3;
			sorts[8].fix_srok = 216;
			sorts[8].sort_alcohol[0] = 5;
			sorts[8].sort_alcohol[1] = 15;
			sorts[8].sort_sweetness[0] = 66;
			sorts[8].sort_sweetness[1] = 81;
			sorts[8].sort_creativity[0] = 40;
			sorts[8].sort_creativity[1] = 55;
			sorts[8].fix_price = 3;
			sorts[8].malt_type[0] = malttypes[1];
			sorts[8].malt_type[1] = malttypes[1];
			sorts[8].malt_type[2] = malttypes[1];
			sorts[8].malt_type[3] = malttypes[1];
			sorts[8].malt_type[4] = malttypes[0];
			sorts[8].malt_type[5] = malttypes[0];
			sorts[8].malt_type[6] = malttypes[0];
			sorts[8].malt_type[7] = malttypes[0];
			sorts[8].hop_type = hoptypes[1];
			sorts[8].yeast_type = yeasttypes[0];
			sorts[8].addi_type[0] = additypes[0];
			sorts[8].addi_type[1] = additypes[0];
			sorts[8].cupSprite = sorticons[8];
            sorts[8].logoSprite = sortlogos[8];

            // Difficulty 4 gives prepare_srok 72. This is the first recipe with yeasttypes[1].
            // Malt is three of slot 1 and three of slot 2, with two filler positions.
            sorts[9].sort_color = colors[0];
			sorts[9].sort_category = categories[1];
			sorts[9].difficult = 4;
			sorts[9].fix_srok = 216;
			sorts[9].sort_alcohol[0] = 35;
			sorts[9].sort_alcohol[1] = 45;
			sorts[9].sort_sweetness[0] = 70;
			sorts[9].sort_sweetness[1] = 80;
			sorts[9].sort_creativity[0] = 18;
			sorts[9].sort_creativity[1] = 33;
			sorts[9].fix_price = 3.5f;
			sorts[9].malt_type[0] = malttypes[1];
			sorts[9].malt_type[1] = malttypes[1];
			sorts[9].malt_type[2] = malttypes[1];
			sorts[9].malt_type[3] = malttypes[2];
			sorts[9].malt_type[4] = malttypes[2];
			sorts[9].malt_type[5] = malttypes[2];
			sorts[9].malt_type[6] = malttypes[0];
			sorts[9].malt_type[7] = malttypes[0];
			sorts[9].hop_type = hoptypes[0];
			sorts[9].yeast_type = yeasttypes[1];
			sorts[9].addi_type[0] = additypes[0];
			sorts[9].addi_type[1] = additypes[0];
			sorts[9].cupSprite = sorticons[9];
            sorts[9].logoSprite = sortlogos[9];

            // Five malt positions use slot 1, leaving three filler positions. All three ranges are
            // 10 wide: alcohol 40 to 50, sweetness 75 to 85 and creativity 40 to 50.
            sorts[10].sort_color = colors[0];
			sorts[10].sort_category = categories[1];
			sorts[10].difficult = 4;
			sorts[10].fix_srok = 216;
			sorts[10].sort_alcohol[0] = 40;
			sorts[10].sort_alcohol[1] = 50;
			sorts[10].sort_sweetness[0] = 75;
			sorts[10].sort_sweetness[1] = 85;
			sorts[10].sort_creativity[0] = 40;
			sorts[10].sort_creativity[1] = 50;
			sorts[10].fix_price = 3.5f;
			sorts[10].malt_type[0] = malttypes[1];
			sorts[10].malt_type[1] = malttypes[1];
			sorts[10].malt_type[2] = malttypes[1];
			sorts[10].malt_type[3] = malttypes[1];
			sorts[10].malt_type[4] = malttypes[1];
			sorts[10].malt_type[5] = malttypes[0];
			sorts[10].malt_type[6] = malttypes[0];
			sorts[10].malt_type[7] = malttypes[0];
			sorts[10].hop_type = hoptypes[1];
			sorts[10].yeast_type = yeasttypes[0];
			sorts[10].addi_type[0] = additypes[0];
			sorts[10].addi_type[1] = additypes[0];
			sorts[10].cupSprite = sorticons[10];
            sorts[10].logoSprite = sortlogos[10];

            // Difficulty 5 gives prepare_srok 72 and fix_srok 192. This is the first recipe with
            // hoptypes[2], the 12-priced hop. Malt mixes two of slot 1 and two of slot 3.
            sorts[11].sort_color = colors[0];
			sorts[11].sort_category = categories[1];
			sorts[11].difficult = 5;
			sorts[11].fix_srok = 192;
			sorts[11].sort_alcohol[0] = 35;
			sorts[11].sort_alcohol[1] = 45;
			sorts[11].sort_sweetness[0] = 55;
			sorts[11].sort_sweetness[1] = 65;
			sorts[11].sort_creativity[0] = 10;
			sorts[11].sort_creativity[1] = 20;
			sorts[11].fix_price = 4;
			sorts[11].malt_type[0] = malttypes[1];
			sorts[11].malt_type[1] = malttypes[1];
			sorts[11].malt_type[2] = malttypes[3];
			sorts[11].malt_type[3] = malttypes[3];
			sorts[11].malt_type[4] = malttypes[0];
			sorts[11].malt_type[5] = malttypes[0];
			sorts[11].malt_type[6] = malttypes[0];
			sorts[11].malt_type[7] = malttypes[0];
			sorts[11].hop_type = hoptypes[2];
			sorts[11].yeast_type = yeasttypes[0];
			sorts[11].addi_type[0] = additypes[0];
			sorts[11].addi_type[1] = additypes[0];
			sorts[11].cupSprite = sorticons[11];
            sorts[11].logoSprite = sortlogos[11];

            // Both hop and yeast are slot 1, at price 8 each. Malt mixes two of slot 1 and two of
            // slot 2, and alcohol 10 to 20 is a low band.
            sorts[12].sort_color = colors[0];
			sorts[12].sort_category = categories[1];
			sorts[12].difficult = 5;
			sorts[12].fix_srok = 192;
			sorts[12].sort_alcohol[0] = 10;
			sorts[12].sort_alcohol[1] = 20;
			sorts[12].sort_sweetness[0] = 50;
			sorts[12].sort_sweetness[1] = 65;
			sorts[12].sort_creativity[0] = 20;
			sorts[12].sort_creativity[1] = 30;
			sorts[12].fix_price = 4;
			sorts[12].malt_type[0] = malttypes[1];
			sorts[12].malt_type[1] = malttypes[1];
			sorts[12].malt_type[2] = malttypes[2];
			sorts[12].malt_type[3] = malttypes[2];
			sorts[12].malt_type[4] = malttypes[0];
			sorts[12].malt_type[5] = malttypes[0];
			sorts[12].malt_type[6] = malttypes[0];
			sorts[12].malt_type[7] = malttypes[0];
			sorts[12].hop_type = hoptypes[1];
			sorts[12].yeast_type = yeasttypes[1];
			sorts[12].addi_type[0] = additypes[0];
			sorts[12].addi_type[1] = additypes[0];
			sorts[12].cupSprite = sorticons[12];
            sorts[12].logoSprite = sortlogos[12];

            // Six positions of malttypes[1]. Alcohol, sweetness and creativity are all 10-wide
            // bands, at 35 to 45, 45 to 55 and 45 to 55.
            sorts[13].sort_color = colors[0];
			sorts[13].sort_category = categories[1];
			sorts[13].difficult = 5;
			sorts[13].fix_srok = 192;
			sorts[13].sort_alcohol[0] = 35;
			sorts[13].sort_alcohol[1] = 45;
			sorts[13].sort_sweetness[0] = 45;
			sorts[13].sort_sweetness[1] = 55;
			sorts[13].sort_creativity[0] = 45;
			sorts[13].sort_creativity[1] = 55;
			sorts[13].fix_price = 4;
			sorts[13].malt_type[0] = malttypes[1];
			sorts[13].malt_type[1] = malttypes[1];
			sorts[13].malt_type[2] = malttypes[1];
			sorts[13].malt_type[3] = malttypes[1];
			sorts[13].malt_type[4] = malttypes[1];
			sorts[13].malt_type[5] = malttypes[1];
			sorts[13].malt_type[6] = malttypes[0];
			sorts[13].malt_type[7] = malttypes[0];
			sorts[13].hop_type = hoptypes[1];
			sorts[13].yeast_type = yeasttypes[0];
			sorts[13].addi_type[0] = additypes[0];
			sorts[13].addi_type[1] = additypes[0];
			sorts[13].cupSprite = sorticons[13];
            sorts[13].logoSprite = sortlogos[13];

            // This is the first category-2 recipe and the first with additypes[1]. The ranges
            // narrow as difficulty rises: alcohol is 25 wide in sort 1, 10 here, and 2 in the
            // difficulty-8 sorts. Difficulty 6 gives prepare_srok 96.
            sorts[14].sort_color = colors[0];
			sorts[14].sort_category = categories[2];
			sorts[14].difficult = 6;
			sorts[14].fix_srok = 192;
			sorts[14].sort_alcohol[0] = 24;
			sorts[14].sort_alcohol[1] = 34;
			sorts[14].sort_sweetness[0] = 29;
			sorts[14].sort_sweetness[1] = 34;
			sorts[14].sort_creativity[0] = 29;
			sorts[14].sort_creativity[1] = 34;
			sorts[14].fix_price = 4.5f;
			sorts[14].malt_type[0] = malttypes[1];
			sorts[14].malt_type[1] = malttypes[1];
			sorts[14].malt_type[2] = malttypes[1];
			sorts[14].malt_type[3] = malttypes[1];
			sorts[14].malt_type[4] = malttypes[0];
			sorts[14].malt_type[5] = malttypes[0];
			sorts[14].malt_type[6] = malttypes[0];
			sorts[14].malt_type[7] = malttypes[0];
			sorts[14].hop_type = hoptypes[2];
			sorts[14].yeast_type = yeasttypes[1];
			sorts[14].addi_type[0] = additypes[1];
			sorts[14].addi_type[1] = additypes[0];
			sorts[14].cupSprite = sorticons[14];
            sorts[14].logoSprite = sortlogos[14];

            // This is the first recipe with yeasttypes[2]. Malt is three of slot 5 and one of slot
            // 2. Sweetness 75 to 80 and creativity 70 to 75 are only 5 wide.
            sorts[15].sort_color = colors[0];
			sorts[15].sort_category = categories[2];
			sorts[15].difficult = 6;
			sorts[15].fix_srok = 192;
			sorts[15].sort_alcohol[0] = 5;
			sorts[15].sort_alcohol[1] = 15;
			sorts[15].sort_sweetness[0] = 75;
			sorts[15].sort_sweetness[1] = 80;
			sorts[15].sort_creativity[0] = 70;
			sorts[15].sort_creativity[1] = 75;
			sorts[15].fix_price = 4.5f;
			sorts[15].malt_type[0] = malttypes[5];
			sorts[15].malt_type[1] = malttypes[5];
			sorts[15].malt_type[2] = malttypes[5];
			sorts[15].malt_type[3] = malttypes[2];
			sorts[15].malt_type[4] = malttypes[0];
			sorts[15].malt_type[5] = malttypes[0];
			sorts[15].malt_type[6] = malttypes[0];
			sorts[15].malt_type[7] = malttypes[0];
			sorts[15].hop_type = hoptypes[2];
			sorts[15].yeast_type = yeasttypes[2];
			sorts[15].addi_type[0] = additypes[0];
			sorts[15].addi_type[1] = additypes[0];
			sorts[15].cupSprite = sorticons[15];
            sorts[15].logoSprite = sortlogos[15];

            // Six malt positions use slot 5 and none use slot 1. Alcohol 15 to 20 and sweetness 85
            // to 90 are 5-wide bands.
            sorts[16].sort_color = colors[0];
			sorts[16].sort_category = categories[2];
			sorts[16].difficult = 6;
			sorts[16].fix_srok = 192;
			sorts[16].sort_alcohol[0] = 15;
			sorts[16].sort_alcohol[1] = 20;
			sorts[16].sort_sweetness[0] = 85;
			sorts[16].sort_sweetness[1] = 90;
			sorts[16].sort_creativity[0] = 55;
			sorts[16].sort_creativity[1] = 65;
			sorts[16].fix_price = 4.5f;
			sorts[16].malt_type[0] = malttypes[5];
			sorts[16].malt_type[1] = malttypes[5];
			sorts[16].malt_type[2] = malttypes[5];
			sorts[16].malt_type[3] = malttypes[5];
			sorts[16].malt_type[4] = malttypes[5];
			sorts[16].malt_type[5] = malttypes[5];
			sorts[16].malt_type[6] = malttypes[0];
			sorts[16].malt_type[7] = malttypes[0];
			sorts[16].hop_type = hoptypes[2];
			sorts[16].yeast_type = yeasttypes[1];
			sorts[16].addi_type[0] = additypes[0];
			sorts[16].addi_type[1] = additypes[0];
			sorts[16].cupSprite = sorticons[16];
            sorts[16].logoSprite = sortlogos[16];

            // This recipe pairs the cheapest hop (slot 0) with the dearest yeast (slot 2) and uses
            // additive slot 3. Malt is four of slot 1 and one of slot 3.
            sorts[17].sort_color = colors[0];
			sorts[17].sort_category = categories[2];
			sorts[17].difficult = 6;
			sorts[17].fix_srok = 192;
			sorts[17].sort_alcohol[0] = 40;
			sorts[17].sort_alcohol[1] = 50;
			sorts[17].sort_sweetness[0] = 70;
			sorts[17].sort_sweetness[1] = 75;
			sorts[17].sort_creativity[0] = 10;
			sorts[17].sort_creativity[1] = 15;
			sorts[17].fix_price = 4.5f;
			sorts[17].malt_type[0] = malttypes[1];
			sorts[17].malt_type[1] = malttypes[1];
			sorts[17].malt_type[2] = malttypes[1];
			sorts[17].malt_type[3] = malttypes[1];
			sorts[17].malt_type[4] = malttypes[3];
			sorts[17].malt_type[5] = malttypes[0];
			sorts[17].malt_type[6] = malttypes[0];
			sorts[17].malt_type[7] = malttypes[0];
			sorts[17].hop_type = hoptypes[0];
			sorts[17].yeast_type = yeasttypes[2];
			sorts[17].addi_type[0] = additypes[3];
			sorts[17].addi_type[1] = additypes[0];
			sorts[17].cupSprite = sorticons[17];
            sorts[17].logoSprite = sortlogos[17];

            // Difficulty 7 gives prepare_srok 96, fix_srok 168 and price 5. Each range is exactly
            // 5 wide, and malt is four of slot 1 and two of slot 3.
            sorts[18].sort_color = colors[0];
			sorts[18].sort_category = categories[2];
			sorts[18].difficult = 7;
			sorts[18].fix_srok = 168;
			sorts[18].sort_alcohol[0] = 45;
			sorts[18].sort_alcohol[1] = 50;
			sorts[18].sort_sweetness[0] = 40;
			sorts[18].sort_sweetness[1] = 45;
			sorts[18].sort_creativity[0] = 45;
			sorts[18].sort_creativity[1] = 50;
			sorts[18].fix_price = 5;
			sorts[18].malt_type[0] = malttypes[1];
			sorts[18].malt_type[1] = malttypes[1];
			sorts[18].malt_type[2] = malttypes[1];
			sorts[18].malt_type[3] = malttypes[1];
			sorts[18].malt_type[4] = malttypes[3];
			sorts[18].malt_type[5] = malttypes[3];
			sorts[18].malt_type[6] = malttypes[0];
			sorts[18].malt_type[7] = malttypes[0];
			sorts[18].hop_type = hoptypes[2];
			sorts[18].yeast_type = yeasttypes[1];
			sorts[18].addi_type[0] = additypes[1];
			sorts[18].addi_type[1] = additypes[0];
			sorts[18].cupSprite = sorticons[18];
            sorts[18].logoSprite = sortlogos[18];

            // Alcohol 60 to 65 with sweetness 75 to 80 and creativity 66 to 71, all 5 wide. Hop
            // and yeast are both slot 2, the most expensive combination at 12 + 12.
            sorts[19].sort_color = colors[0];
			sorts[19].sort_category = categories[2];
			sorts[19].difficult = 7;
			sorts[19].fix_srok = 168;
			sorts[19].sort_alcohol[0] = 60;
			sorts[19].sort_alcohol[1] = 65;
			sorts[19].sort_sweetness[0] = 75;
			sorts[19].sort_sweetness[1] = 80;
			sorts[19].sort_creativity[0] = 66;
			sorts[19].sort_creativity[1] = 71;
			sorts[19].fix_price = 5;
			sorts[19].malt_type[0] = malttypes[1];
			sorts[19].malt_type[1] = malttypes[1];
			sorts[19].malt_type[2] = malttypes[1];
			sorts[19].malt_type[3] = malttypes[1];
			sorts[19].malt_type[4] = malttypes[1];
			sorts[19].malt_type[5] = malttypes[0];
			sorts[19].malt_type[6] = malttypes[0];
			sorts[19].malt_type[7] = malttypes[0];
			sorts[19].hop_type = hoptypes[2];
			sorts[19].yeast_type = yeasttypes[2];
			sorts[19].addi_type[0] = additypes[0];
			sorts[19].addi_type[1] = additypes[0];
			sorts[19].cupSprite = sorticons[19];
            sorts[19].logoSprite = sortlogos[19];

            // This is the first recipe to use both additive positions, with slots 2 and 3, priced
            // 8 and 6. Malt mixes two of slot 1 and two of slot 3.
            sorts[20].sort_color = colors[0];
			sorts[20].sort_category = categories[2];
			sorts[20].difficult = 7;
			sorts[20].fix_srok = 168;
			sorts[20].sort_alcohol[0] = 70;
			sorts[20].sort_alcohol[1] = 75;
			sorts[20].sort_sweetness[0] = 80;
			sorts[20].sort_sweetness[1] = 85;
			sorts[20].sort_creativity[0] = 40;
			sorts[20].sort_creativity[1] = 45;
			sorts[20].fix_price = 5;
			sorts[20].malt_type[0] = malttypes[1];
			sorts[20].malt_type[1] = malttypes[1];
			sorts[20].malt_type[2] = malttypes[3];
			sorts[20].malt_type[3] = malttypes[3];
			sorts[20].malt_type[4] = malttypes[0];
			sorts[20].malt_type[5] = malttypes[0];
			sorts[20].malt_type[6] = malttypes[0];
			sorts[20].malt_type[7] = malttypes[0];
			sorts[20].hop_type = hoptypes[0];
			sorts[20].yeast_type = yeasttypes[1];
			sorts[20].addi_type[0] = additypes[2];
			sorts[20].addi_type[1] = additypes[3];
			sorts[20].cupSprite = sorticons[20];
            sorts[20].logoSprite = sortlogos[20];

            // Alcohol is a narrow 20 to 25 band. Five positions use slot 1, and hop and yeast are
            // both slot 2.
            sorts[21].sort_color = colors[0];
			sorts[21].sort_category = categories[2];
			sorts[21].difficult = 7;
			sorts[21].fix_srok = 168;
			sorts[21].sort_alcohol[0] = 20;
			sorts[21].sort_alcohol[1] = 25;
			sorts[21].sort_sweetness[0] = 70;
			sorts[21].sort_sweetness[1] = 75;
			sorts[21].sort_creativity[0] = 50;
			sorts[21].sort_creativity[1] = 55;
			sorts[21].fix_price = 5;
			sorts[21].malt_type[0] = malttypes[1];
			sorts[21].malt_type[1] = malttypes[1];
			sorts[21].malt_type[2] = malttypes[1];
			sorts[21].malt_type[3] = malttypes[1];
			sorts[21].malt_type[4] = malttypes[1];
			sorts[21].malt_type[5] = malttypes[0];
			sorts[21].malt_type[6] = malttypes[0];
			sorts[21].malt_type[7] = malttypes[0];
			sorts[21].hop_type = hoptypes[2];
			sorts[21].yeast_type = yeasttypes[2];
			sorts[21].addi_type[0] = additypes[0];
			sorts[21].addi_type[1] = additypes[0];
			sorts[21].cupSprite = sorticons[21];
            sorts[21].logoSprite = sortlogos[21];

            sorts[22].sort_color = colors[0];
			sorts[22].sort_category = categories[2];
			sorts[22].difficult = 7;
			sorts[22].fix_srok = 168;
			// Alcohol 95 to 100 is the highest band any recipe uses; sort 40 shares it. Malt mixes
			// four of slot 1 and two of slot 2.
			sorts[22].sort_alcohol[0] = 95;
			sorts[22].sort_alcohol[1] = 100;
			sorts[22].sort_sweetness[0] = 55;
			sorts[22].sort_sweetness[1] = 60;
			sorts[22].sort_creativity[0] = 75;
			sorts[22].sort_creativity[1] = 80;
			sorts[22].fix_price = 5;
			sorts[22].malt_type[0] = malttypes[1];
			sorts[22].malt_type[1] = malttypes[1];
			sorts[22].malt_type[2] = malttypes[1];
			sorts[22].malt_type[3] = malttypes[1];
			sorts[22].malt_type[4] = malttypes[2];
			sorts[22].malt_type[5] = malttypes[2];
			sorts[22].malt_type[6] = malttypes[0];
			sorts[22].malt_type[7] = malttypes[0];
			sorts[22].hop_type = hoptypes[2];
			sorts[22].yeast_type = yeasttypes[2];
			sorts[22].addi_type[0] = additypes[0];
			sorts[22].addi_type[1] = additypes[0];
			sorts[22].cupSprite = sorticons[22];
            sorts[22].logoSprite = sortlogos[22];

            // This is the top difficulty: category 3, fix_srok 144, fix_price 7, and every range
            // exactly 2 wide (9 to 11, 94 to 96, 98 to 100). All eight malt positions hold real
            // grains, four of slot 4 and four of slot 5, so there is no filler. Difficulty 8 falls
            // to the final else of the loop below and gets prepare_srok 120.
            sorts[23].sort_color = colors[0];
			sorts[23].sort_category = categories[3];
			sorts[23].difficult = 8;
			sorts[23].fix_srok = 144;
			sorts[23].sort_alcohol[0] = 9;
			sorts[23].sort_alcohol[1] = 11;
			sorts[23].sort_sweetness[0] = 94;
			sorts[23].sort_sweetness[1] = 96;
			sorts[23].sort_creativity[0] = 98;
			sorts[23].sort_creativity[1] = 100;
			sorts[23].fix_price = 7;
			sorts[23].malt_type[0] = malttypes[4];
			sorts[23].malt_type[1] = malttypes[4];
			sorts[23].malt_type[2] = malttypes[4];
			sorts[23].malt_type[3] = malttypes[4];
			sorts[23].malt_type[4] = malttypes[5];
			sorts[23].malt_type[5] = malttypes[5];
			sorts[23].malt_type[6] = malttypes[5];
			sorts[23].malt_type[7] = malttypes[5];
			sorts[23].hop_type = hoptypes[2];
			sorts[23].yeast_type = yeasttypes[2];
			sorts[23].addi_type[0] = additypes[3];
			sorts[23].addi_type[1] = additypes[0];
			sorts[23].cupSprite = sorticons[23];
            sorts[23].logoSprite = sortlogos[23];

            // Colour 1 starts here and covers sorts 24 to 46. Difficulty and category restart at 2
            // and category 0, so prepare_srok is 48 again.
            sorts[24].sort_color = colors[1];
			sorts[24].sort_category = categories[0];
			sorts[24].difficult = 2;
			sorts[24].fix_srok = 240;
			sorts[24].sort_alcohol[0] = 10;
			sorts[24].sort_alcohol[1] = 30;
			sorts[24].sort_sweetness[0] = 35;
			sorts[24].sort_sweetness[1] = 55;
			sorts[24].sort_creativity[0] = 10;
			sorts[24].sort_creativity[1] = 10;
			sorts[24].fix_price = 2.5f;
			sorts[24].malt_type[0] = malttypes[1];
			sorts[24].malt_type[1] = malttypes[1];
			sorts[24].malt_type[2] = malttypes[1];
			sorts[24].malt_type[3] = malttypes[1];
			sorts[24].malt_type[4] = malttypes[1];
			sorts[24].malt_type[5] = malttypes[0];
			sorts[24].malt_type[6] = malttypes[0];
			sorts[24].malt_type[7] = malttypes[0];
			sorts[24].hop_type = hoptypes[0];
			sorts[24].yeast_type = yeasttypes[0];
			sorts[24].addi_type[0] = additypes[0];
			sorts[24].addi_type[1] = additypes[0];
			sorts[24].cupSprite = sorticons[24];
            sorts[24].logoSprite = sortlogos[24];

            // Alcohol 35 to 60 and sweetness 10 to 30 are wide bands, while creativity is the
            // single point 15. Malt is five of slot 1.
            sorts[25].sort_color = colors[1];
			sorts[25].sort_category = categories[0];
			sorts[25].difficult = 2;
			sorts[25].fix_srok = 240;
			sorts[25].sort_alcohol[0] = 35;
			sorts[25].sort_alcohol[1] = 60;
			sorts[25].sort_sweetness[0] = 10;
			sorts[25].sort_sweetness[1] = 30;
			sorts[25].sort_creativity[0] = 15;
			sorts[25].sort_creativity[1] = 15;
			sorts[25].fix_price = 2.5f;
			sorts[25].malt_type[0] = malttypes[1];
			sorts[25].malt_type[1] = malttypes[1];
			sorts[25].malt_type[2] = malttypes[1];
			sorts[25].malt_type[3] = malttypes[1];
			sorts[25].malt_type[4] = malttypes[1];
			sorts[25].malt_type[5] = malttypes[0];
			sorts[25].malt_type[6] = malttypes[0];
			sorts[25].malt_type[7] = malttypes[0];
			sorts[25].hop_type = hoptypes[0];
			sorts[25].yeast_type = yeasttypes[0];
			sorts[25].addi_type[0] = additypes[0];
			sorts[25].addi_type[1] = additypes[0];
			sorts[25].cupSprite = sorticons[25];
            sorts[25].logoSprite = sortlogos[25];

            // Alcohol 66 to 86 is 20 wide, in the upper part of the scale. The ingredients match
            // sort 25: five of malt slot 1 and every other choice at slot 0.
            sorts[26].sort_color = colors[1];
			sorts[26].sort_category = categories[0];
			sorts[26].difficult = 2;
			sorts[26].fix_srok = 240;
			sorts[26].sort_alcohol[0] = 66;
			sorts[26].sort_alcohol[1] = 86;
			sorts[26].sort_sweetness[0] = 14;
			sorts[26].sort_sweetness[1] = 34;
			sorts[26].sort_creativity[0] = 20;
			sorts[26].sort_creativity[1] = 20;
			sorts[26].fix_price = 2.5f;
			sorts[26].malt_type[0] = malttypes[1];
			sorts[26].malt_type[1] = malttypes[1];
			sorts[26].malt_type[2] = malttypes[1];
			sorts[26].malt_type[3] = malttypes[1];
			sorts[26].malt_type[4] = malttypes[1];
			sorts[26].malt_type[5] = malttypes[0];
			sorts[26].malt_type[6] = malttypes[0];
			sorts[26].malt_type[7] = malttypes[0];
			sorts[26].hop_type = hoptypes[0];
			sorts[26].yeast_type = yeasttypes[0];
			sorts[26].addi_type[0] = additypes[0];
			sorts[26].addi_type[1] = additypes[0];
			sorts[26].cupSprite = sorticons[26];
            sorts[26].logoSprite = sortlogos[26];

            // This is the last difficulty-2 recipe in the colour-1 block. Sweetness 40 to 65 is 25
            // wide, and creativity is the single point 40.
            sorts[27].sort_color = colors[1];
			sorts[27].sort_category = categories[0];
			sorts[27].difficult = 2;
			sorts[27].fix_srok = 240;
			sorts[27].sort_alcohol[0] = 14;
			sorts[27].sort_alcohol[1] = 34;
			sorts[27].sort_sweetness[0] = 40;
			sorts[27].sort_sweetness[1] = 65;
			sorts[27].sort_creativity[0] = 40;
			sorts[27].sort_creativity[1] = 40;
			sorts[27].fix_price = 2.5f;
			sorts[27].malt_type[0] = malttypes[1];
			sorts[27].malt_type[1] = malttypes[1];
			sorts[27].malt_type[2] = malttypes[1];
			sorts[27].malt_type[3] = malttypes[1];
			sorts[27].malt_type[4] = malttypes[1];
			sorts[27].malt_type[5] = malttypes[0];
			sorts[27].malt_type[6] = malttypes[0];
			sorts[27].malt_type[7] = malttypes[0];
			sorts[27].hop_type = hoptypes[0];
			sorts[27].yeast_type = yeasttypes[0];
			sorts[27].addi_type[0] = additypes[0];
			sorts[27].addi_type[1] = additypes[0];
			sorts[27].cupSprite = sorticons[27];
            sorts[27].logoSprite = sortlogos[27];

            // Difficulty 3 moves to category 1. The sweetness band 5 to 20 sits near the bottom,
            // and additive slot 1 is used.
            sorts[28].sort_color = colors[1];
			sorts[28].sort_category = categories[1];
			sorts[28].difficult = 3;
			sorts[28].fix_srok = 216;
			sorts[28].sort_alcohol[0] = 19;
			sorts[28].sort_alcohol[1] = 34;
			sorts[28].sort_sweetness[0] = 5;
			sorts[28].sort_sweetness[1] = 20;
			sorts[28].sort_creativity[0] = 50;
			sorts[28].sort_creativity[1] = 60;
			sorts[28].fix_price = 3;
			sorts[28].malt_type[0] = malttypes[1];
			sorts[28].malt_type[1] = malttypes[1];
			sorts[28].malt_type[2] = malttypes[1];
			sorts[28].malt_type[3] = malttypes[1];
			sorts[28].malt_type[4] = malttypes[1];
			sorts[28].malt_type[5] = malttypes[0];
			sorts[28].malt_type[6] = malttypes[0];
			sorts[28].malt_type[7] = malttypes[0];
			sorts[28].hop_type = hoptypes[0];
			sorts[28].yeast_type = yeasttypes[0];
			sorts[28].addi_type[0] = additypes[1];
			sorts[28].addi_type[1] = additypes[0];
			sorts[28].cupSprite = sorticons[28];
            sorts[28].logoSprite = sortlogos[28];

            // This is one of the two difficulty-3 recipes priced 3.5 rather than 3; the other is
            // sort 7. It uses hop slot 1 and additive slot 1.
            sorts[29].sort_color = colors[1];
			sorts[29].sort_category = categories[1];
			sorts[29].difficult = 3;
			sorts[29].fix_srok = 216;
			sorts[29].sort_alcohol[0] = 35;
			sorts[29].sort_alcohol[1] = 50;
			sorts[29].sort_sweetness[0] = 24;
			sorts[29].sort_sweetness[1] = 34;
			sorts[29].sort_creativity[0] = 35;
			sorts[29].sort_creativity[1] = 50;
			sorts[29].fix_price = 3.5f;
			sorts[29].malt_type[0] = malttypes[1];
			sorts[29].malt_type[1] = malttypes[1];
			sorts[29].malt_type[2] = malttypes[1];
			sorts[29].malt_type[3] = malttypes[1];
			sorts[29].malt_type[4] = malttypes[1];
			sorts[29].malt_type[5] = malttypes[0];
			sorts[29].malt_type[6] = malttypes[0];
			sorts[29].malt_type[7] = malttypes[0];
			sorts[29].hop_type = hoptypes[1];
			sorts[29].yeast_type = yeasttypes[0];
			sorts[29].addi_type[0] = additypes[1];
			sorts[29].addi_type[1] = additypes[0];
			sorts[29].cupSprite = sorticons[29];
            sorts[29].logoSprite = sortlogos[29];

            // Creativity 0 to 10 sits at the bottom. Hop slot 1 with no additive is the only step
            // up from the cheapest ingredients.
            sorts[30].sort_color = colors[1];
			sorts[30].sort_category = categories[1];
			sorts[30].difficult = 3;
			sorts[30].fix_srok = 216;
			sorts[30].sort_alcohol[0] = 35;
			sorts[30].sort_alcohol[1] = 50;
			sorts[30].sort_sweetness[0] = 35;
			sorts[30].sort_sweetness[1] = 50;
			sorts[30].sort_creativity[0] = 0;
			sorts[30].sort_creativity[1] = 10;
			sorts[30].fix_price = 3;
			sorts[30].malt_type[0] = malttypes[1];
			sorts[30].malt_type[1] = malttypes[1];
			sorts[30].malt_type[2] = malttypes[1];
			sorts[30].malt_type[3] = malttypes[1];
			sorts[30].malt_type[4] = malttypes[1];
			sorts[30].malt_type[5] = malttypes[0];
			sorts[30].malt_type[6] = malttypes[0];
			sorts[30].malt_type[7] = malttypes[0];
			sorts[30].hop_type = hoptypes[1];
			sorts[30].yeast_type = yeasttypes[0];
			sorts[30].addi_type[0] = additypes[0];
			sorts[30].addi_type[1] = additypes[0];
			sorts[30].cupSprite = sorticons[30];
            sorts[30].logoSprite = sortlogos[30];

            // Difficulty 4 gives prepare_srok 72. Six malt positions use slot 1, with yeast slot
            // 1. Alcohol 66 to 76 is 10 wide.
            sorts[31].sort_color = colors[1];
			sorts[31].sort_category = categories[1];
			sorts[31].difficult = 4;
			sorts[31].fix_srok = 216;
			sorts[31].sort_alcohol[0] = 66;
			sorts[31].sort_alcohol[1] = 76;
			sorts[31].sort_sweetness[0] = 45;
			sorts[31].sort_sweetness[1] = 55;
			sorts[31].sort_creativity[0] = 5;
			sorts[31].sort_creativity[1] = 20;
			sorts[31].fix_price = 3.5f;
			sorts[31].malt_type[0] = malttypes[1];
			sorts[31].malt_type[1] = malttypes[1];
			sorts[31].malt_type[2] = malttypes[1];
			sorts[31].malt_type[3] = malttypes[1];
			sorts[31].malt_type[4] = malttypes[1];
			sorts[31].malt_type[5] = malttypes[1];
			sorts[31].malt_type[6] = malttypes[0];
			sorts[31].malt_type[7] = malttypes[0];
			sorts[31].hop_type = hoptypes[0];
			sorts[31].yeast_type = yeasttypes[1];
			sorts[31].addi_type[0] = additypes[0];
			sorts[31].addi_type[1] = additypes[0];
			sorts[31].cupSprite = sorticons[31];
            sorts[31].logoSprite = sortlogos[31];

            // Seven of the eight malt positions use slot 1, leaving one filler. Creativity 66 to
            // 76 sits in the upper part of the scale.
            sorts[32].sort_color = colors[1];
			sorts[32].sort_category = categories[1];
			sorts[32].difficult = 4;
			sorts[32].fix_srok = 216;
			sorts[32].sort_alcohol[0] = 19;
			sorts[32].sort_alcohol[1] = 34;
			sorts[32].sort_sweetness[0] = 55;
			sorts[32].sort_sweetness[1] = 65;
			sorts[32].sort_creativity[0] = 66;
			sorts[32].sort_creativity[1] = 76;
			sorts[32].fix_price = 3.5f;
			sorts[32].malt_type[0] = malttypes[1];
			sorts[32].malt_type[1] = malttypes[1];
			sorts[32].malt_type[2] = malttypes[1];
			sorts[32].malt_type[3] = malttypes[1];
			sorts[32].malt_type[4] = malttypes[1];
			sorts[32].malt_type[5] = malttypes[1];
			sorts[32].malt_type[6] = malttypes[1];
			sorts[32].malt_type[7] = malttypes[0];
			sorts[32].hop_type = hoptypes[0];
			sorts[32].yeast_type = yeasttypes[1];
			sorts[32].addi_type[0] = additypes[0];
			sorts[32].addi_type[1] = additypes[0];
			sorts[32].cupSprite = sorticons[32];
            sorts[32].logoSprite = sortlogos[32];

            // Alcohol 66 to 81 is 15 wide. This recipe uses additive slot 1 with the cheapest hop
            // and yeast.
            sorts[33].sort_color = colors[1];
			sorts[33].sort_category = categories[1];
			sorts[33].difficult = 4;
			sorts[33].fix_srok = 216;
			sorts[33].sort_alcohol[0] = 66;
			sorts[33].sort_alcohol[1] = 81;
			sorts[33].sort_sweetness[0] = 24;
			sorts[33].sort_sweetness[1] = 34;
			sorts[33].sort_creativity[0] = 20;
			sorts[33].sort_creativity[1] = 30;
			sorts[33].fix_price = 3.5f;
			sorts[33].malt_type[0] = malttypes[1];
			sorts[33].malt_type[1] = malttypes[1];
			sorts[33].malt_type[2] = malttypes[1];
			sorts[33].malt_type[3] = malttypes[1];
			sorts[33].malt_type[4] = malttypes[1];
			sorts[33].malt_type[5] = malttypes[1];
			sorts[33].malt_type[6] = malttypes[0];
			sorts[33].malt_type[7] = malttypes[0];
			sorts[33].hop_type = hoptypes[0];
			sorts[33].yeast_type = yeasttypes[0];
			sorts[33].addi_type[0] = additypes[1];
			sorts[33].addi_type[1] = additypes[0];
			sorts[33].cupSprite = sorticons[33];
            sorts[33].logoSprite = sortlogos[33];

            // Difficulty 5 gives prepare_srok 72. Malt is three of slot 4 followed by three of
            // slot 1. All three ranges sit at 66 or above and are 10 wide.
            sorts[34].sort_color = colors[1];
			sorts[34].sort_category = categories[1];
			sorts[34].difficult = 5;
			sorts[34].fix_srok = 192;
			sorts[34].sort_alcohol[0] = 66;
			sorts[34].sort_alcohol[1] = 76;
			sorts[34].sort_sweetness[0] = 75;
			sorts[34].sort_sweetness[1] = 85;
			sorts[34].sort_creativity[0] = 70;
			sorts[34].sort_creativity[1] = 80;
			sorts[34].fix_price = 4;
			sorts[34].malt_type[0] = malttypes[4];
			sorts[34].malt_type[1] = malttypes[4];
			sorts[34].malt_type[2] = malttypes[4];
			sorts[34].malt_type[3] = malttypes[1];
			sorts[34].malt_type[4] = malttypes[1];
			sorts[34].malt_type[5] = malttypes[1];
			sorts[34].malt_type[6] = malttypes[0];
			sorts[34].malt_type[7] = malttypes[0];
			sorts[34].hop_type = hoptypes[1];
			sorts[34].yeast_type = yeasttypes[0];
			sorts[34].addi_type[0] = additypes[0];
			sorts[34].addi_type[1] = additypes[0];
			sorts[34].cupSprite = sorticons[34];
            sorts[34].logoSprite = sortlogos[34];

            // Alcohol 85 to 95 is 10 wide near the top. Six malt positions use slot 1, with hop
            // slot 1.
            sorts[35].sort_color = colors[1];
			sorts[35].sort_category = categories[1];
			sorts[35].difficult = 5;
			sorts[35].fix_srok = 192;
			sorts[35].sort_alcohol[0] = 85;
			sorts[35].sort_alcohol[1] = 95;
			sorts[35].sort_sweetness[0] = 50;
			sorts[35].sort_sweetness[1] = 60;
			sorts[35].sort_creativity[0] = 45;
			sorts[35].sort_creativity[1] = 55;
			sorts[35].fix_price = 4;
			sorts[35].malt_type[0] = malttypes[1];
			sorts[35].malt_type[1] = malttypes[1];
			sorts[35].malt_type[2] = malttypes[1];
			sorts[35].malt_type[3] = malttypes[1];
			sorts[35].malt_type[4] = malttypes[1];
			sorts[35].malt_type[5] = malttypes[1];
			sorts[35].malt_type[6] = malttypes[0];
			sorts[35].malt_type[7] = malttypes[0];
			sorts[35].hop_type = hoptypes[1];
			sorts[35].yeast_type = yeasttypes[0];
			sorts[35].addi_type[0] = additypes[0];
			sorts[35].addi_type[1] = additypes[0];
			sorts[35].cupSprite = sorticons[35];
            sorts[35].logoSprite = sortlogos[35];

            // Creativity 66 to 76 and alcohol 66 to 76 form identical bands. Yeast is slot 1 with
            // the cheapest hop.
            sorts[36].sort_color = colors[1];
			sorts[36].sort_category = categories[1];
			sorts[36].difficult = 5;
			sorts[36].fix_srok = 192;
			sorts[36].sort_alcohol[0] = 66;
			sorts[36].sort_alcohol[1] = 76;
			sorts[36].sort_sweetness[0] = 35;
			sorts[36].sort_sweetness[1] = 45;
			sorts[36].sort_creativity[0] = 66;
			sorts[36].sort_creativity[1] = 76;
			sorts[36].fix_price = 4;
			sorts[36].malt_type[0] = malttypes[1];
			sorts[36].malt_type[1] = malttypes[1];
			sorts[36].malt_type[2] = malttypes[1];
			sorts[36].malt_type[3] = malttypes[1];
			sorts[36].malt_type[4] = malttypes[1];
			sorts[36].malt_type[5] = malttypes[1];
			sorts[36].malt_type[6] = malttypes[0];
			sorts[36].malt_type[7] = malttypes[0];
			sorts[36].hop_type = hoptypes[0];
			sorts[36].yeast_type = yeasttypes[1];
			sorts[36].addi_type[0] = additypes[0];
			sorts[36].addi_type[1] = additypes[0];
			sorts[36].cupSprite = sorticons[36];
            sorts[36].logoSprite = sortlogos[36];

            // Difficulty 6 starts category 2 for colour 1 and gives prepare_srok 96. Alcohol is a
            // 5-wide band at 20 to 25, while sweetness 40 to 50 is 10 wide.
            sorts[37].sort_color = colors[1];
			sorts[37].sort_category = categories[2];
			sorts[37].difficult = 6;
			sorts[37].fix_srok = 192;
			sorts[37].sort_alcohol[0] = 20;
			sorts[37].sort_alcohol[1] = 25;
			sorts[37].sort_sweetness[0] = 40;
			sorts[37].sort_sweetness[1] = 50;
			sorts[37].sort_creativity[0] = 55;
			sorts[37].sort_creativity[1] = 60;
			sorts[37].fix_price = 4.5f;
			sorts[37].malt_type[0] = malttypes[1];
			sorts[37].malt_type[1] = malttypes[1];
			sorts[37].malt_type[2] = malttypes[1];
			sorts[37].malt_type[3] = malttypes[1];
			sorts[37].malt_type[4] = malttypes[1];
			sorts[37].malt_type[5] = malttypes[1];
			sorts[37].malt_type[6] = malttypes[0];
			sorts[37].malt_type[7] = malttypes[0];
			sorts[37].hop_type = hoptypes[2];
			sorts[37].yeast_type = yeasttypes[1];
			sorts[37].addi_type[0] = additypes[0];
			sorts[37].addi_type[1] = additypes[0];
			sorts[37].cupSprite = sorticons[37];
            sorts[37].logoSprite = sortlogos[37];

            // Yeast slot 2 with hop slot 1. Alcohol 75 to 85 and sweetness 60 to 65 give this
            // recipe a strong, mid-sweet band.
            sorts[38].sort_color = colors[1];
			sorts[38].sort_category = categories[2];
			sorts[38].difficult = 6;
			sorts[38].fix_srok = 192;
			sorts[38].sort_alcohol[0] = 75;
			sorts[38].sort_alcohol[1] = 85;
			sorts[38].sort_sweetness[0] = 60;
			sorts[38].sort_sweetness[1] = 65;
			sorts[38].sort_creativity[0] = 29;
			sorts[38].sort_creativity[1] = 34;
			sorts[38].fix_price = 4.5f;
			sorts[38].malt_type[0] = malttypes[1];
			sorts[38].malt_type[1] = malttypes[1];
			sorts[38].malt_type[2] = malttypes[1];
			sorts[38].malt_type[3] = malttypes[1];
			sorts[38].malt_type[4] = malttypes[1];
			sorts[38].malt_type[5] = malttypes[1];
			sorts[38].malt_type[6] = malttypes[0];
			sorts[38].malt_type[7] = malttypes[0];
			sorts[38].hop_type = hoptypes[1];
			sorts[38].yeast_type = yeasttypes[2];
			sorts[38].addi_type[0] = additypes[0];
			sorts[38].addi_type[1] = additypes[0];
			sorts[38].cupSprite = sorticons[38];
            sorts[38].logoSprite = sortlogos[38];

            // Only four malt positions are real grains. Hop and yeast are both slot 2, and
            // creativity runs 66 to 71.
            sorts[39].sort_color = colors[1];
			sorts[39].sort_category = categories[2];
			sorts[39].difficult = 6;
			sorts[39].fix_srok = 192;
			sorts[39].sort_alcohol[0] = 35;
			sorts[39].sort_alcohol[1] = 40;
			sorts[39].sort_sweetness[0] = 50;
			sorts[39].sort_sweetness[1] = 60;
			sorts[39].sort_creativity[0] = 66;
			sorts[39].sort_creativity[1] = 71;
			sorts[39].fix_price = 4.5f;
			sorts[39].malt_type[0] = malttypes[1];
			sorts[39].malt_type[1] = malttypes[1];
			sorts[39].malt_type[2] = malttypes[1];
			sorts[39].malt_type[3] = malttypes[1];
			sorts[39].malt_type[4] = malttypes[0];
			sorts[39].malt_type[5] = malttypes[0];
			sorts[39].malt_type[6] = malttypes[0];
			sorts[39].malt_type[7] = malttypes[0];
			sorts[39].hop_type = hoptypes[2];
			sorts[39].yeast_type = yeasttypes[2];
			sorts[39].addi_type[0] = additypes[0];
			sorts[39].addi_type[1] = additypes[0];
			sorts[39].cupSprite = sorticons[39];
            sorts[39].logoSprite = sortlogos[39];

            // Difficulty 7 gives prepare_srok 96 and fix_srok 168. Seven malt positions use slot
            // 1, and alcohol 95 to 100 matches sort 22's top band.
            sorts[40].sort_color = colors[1];
			sorts[40].sort_category = categories[2];
			sorts[40].difficult = 7;
			sorts[40].fix_srok = 168;
			sorts[40].sort_alcohol[0] = 95;
			sorts[40].sort_alcohol[1] = 100;
			sorts[40].sort_sweetness[0] = 70;
			sorts[40].sort_sweetness[1] = 75;
			sorts[40].sort_creativity[0] = 60;
			sorts[40].sort_creativity[1] = 65;
			sorts[40].fix_price = 5;
			sorts[40].malt_type[0] = malttypes[1];
			sorts[40].malt_type[1] = malttypes[1];
			sorts[40].malt_type[2] = malttypes[1];
			sorts[40].malt_type[3] = malttypes[1];
			sorts[40].malt_type[4] = malttypes[1];
			sorts[40].malt_type[5] = malttypes[1];
			sorts[40].malt_type[6] = malttypes[1];
			sorts[40].malt_type[7] = malttypes[0];
			sorts[40].hop_type = hoptypes[1];
			sorts[40].yeast_type = yeasttypes[2];
			sorts[40].addi_type[0] = additypes[0];
			sorts[40].addi_type[1] = additypes[0];
			sorts[40].cupSprite = sorticons[40];
            sorts[40].logoSprite = sortlogos[40];

            // Alcohol 5 to 10 is near the bottom of the scale. Sweetness 66 to 71 and creativity
            // 15 to 20 are also 5 wide.
            sorts[41].sort_color = colors[1];
			sorts[41].sort_category = categories[2];
			sorts[41].difficult = 7;
			sorts[41].fix_srok = 168;
			sorts[41].sort_alcohol[0] = 5;
			sorts[41].sort_alcohol[1] = 10;
			sorts[41].sort_sweetness[0] = 66;
			sorts[41].sort_sweetness[1] = 71;
			sorts[41].sort_creativity[0] = 15;
			sorts[41].sort_creativity[1] = 20;
			sorts[41].fix_price = 5;
			sorts[41].malt_type[0] = malttypes[1];
			sorts[41].malt_type[1] = malttypes[1];
			sorts[41].malt_type[2] = malttypes[1];
			sorts[41].malt_type[3] = malttypes[1];
			sorts[41].malt_type[4] = malttypes[1];
			sorts[41].malt_type[5] = malttypes[1];
			sorts[41].malt_type[6] = malttypes[0];
			sorts[41].malt_type[7] = malttypes[0];
			sorts[41].hop_type = hoptypes[2];
			sorts[41].yeast_type = yeasttypes[1];
			sorts[41].addi_type[0] = additypes[0];
			sorts[41].addi_type[1] = additypes[0];
			sorts[41].cupSprite = sorticons[41];
            sorts[41].logoSprite = sortlogos[41];

            // Additive slot 3 with the cheapest yeast and the dearest hop. The ranges are 5 wide
            // at 25 to 30, 60 to 65 and 20 to 25.
            sorts[42].sort_color = colors[1];
			sorts[42].sort_category = categories[2];
			sorts[42].difficult = 7;
			sorts[42].fix_srok = 168;
			sorts[42].sort_alcohol[0] = 25;
			sorts[42].sort_alcohol[1] = 30;
			sorts[42].sort_sweetness[0] = 60;
			sorts[42].sort_sweetness[1] = 65;
			sorts[42].sort_creativity[0] = 20;
			sorts[42].sort_creativity[1] = 25;
			sorts[42].fix_price = 5;
			sorts[42].malt_type[0] = malttypes[1];
			sorts[42].malt_type[1] = malttypes[1];
			sorts[42].malt_type[2] = malttypes[1];
			sorts[42].malt_type[3] = malttypes[1];
			sorts[42].malt_type[4] = malttypes[1];
			sorts[42].malt_type[5] = malttypes[0];
			sorts[42].malt_type[6] = malttypes[0];
			sorts[42].malt_type[7] = malttypes[0];
			sorts[42].hop_type = hoptypes[2];
			sorts[42].yeast_type = yeasttypes[0];
			sorts[42].addi_type[0] = additypes[3];
			sorts[42].addi_type[1] = additypes[0];
			sorts[42].cupSprite = sorticons[42];
            sorts[42].logoSprite = sortlogos[42];

            // The cheapest hop and dearest yeast together with additive slot 3. Sweetness 85 to 90
            // sits high.
            sorts[43].sort_color = colors[1];
			sorts[43].sort_category = categories[2];
			sorts[43].difficult = 7;
			sorts[43].fix_srok = 168;
			sorts[43].sort_alcohol[0] = 75;
			sorts[43].sort_alcohol[1] = 80;
			sorts[43].sort_sweetness[0] = 85;
			sorts[43].sort_sweetness[1] = 90;
			sorts[43].sort_creativity[0] = 25;
			sorts[43].sort_creativity[1] = 30;
			sorts[43].fix_price = 5;
			sorts[43].malt_type[0] = malttypes[1];
			sorts[43].malt_type[1] = malttypes[1];
			sorts[43].malt_type[2] = malttypes[1];
			sorts[43].malt_type[3] = malttypes[1];
			sorts[43].malt_type[4] = malttypes[1];
			sorts[43].malt_type[5] = malttypes[0];
			sorts[43].malt_type[6] = malttypes[0];
			sorts[43].malt_type[7] = malttypes[0];
			sorts[43].hop_type = hoptypes[0];
			sorts[43].yeast_type = yeasttypes[2];
			sorts[43].addi_type[0] = additypes[3];
			sorts[43].addi_type[1] = additypes[0];
			sorts[43].cupSprite = sorticons[43];
            sorts[43].logoSprite = sortlogos[43];

            // All three ranges are 5 wide (66 to 71, 29 to 34, 29 to 34). Hop and yeast are both
            // slot 2.
            sorts[44].sort_color = colors[1];
			sorts[44].sort_category = categories[2];
			sorts[44].difficult = 7;
			sorts[44].fix_srok = 168;
			sorts[44].sort_alcohol[0] = 66;
			sorts[44].sort_alcohol[1] = 71;
			sorts[44].sort_sweetness[0] = 29;
			sorts[44].sort_sweetness[1] = 34;
			sorts[44].sort_creativity[0] = 29;
			sorts[44].sort_creativity[1] = 34;
			sorts[44].fix_price = 5;
			sorts[44].malt_type[0] = malttypes[1];
			sorts[44].malt_type[1] = malttypes[1];
			sorts[44].malt_type[2] = malttypes[1];
			sorts[44].malt_type[3] = malttypes[1];
			sorts[44].malt_type[4] = malttypes[1];
			sorts[44].malt_type[5] = malttypes[0];
			sorts[44].malt_type[6] = malttypes[0];
			sorts[44].malt_type[7] = malttypes[0];
			sorts[44].hop_type = hoptypes[2];
			sorts[44].yeast_type = yeasttypes[2];
			sorts[44].addi_type[0] = additypes[0];
			sorts[44].addi_type[1] = additypes[0];
			sorts[44].cupSprite = sorticons[44];
            sorts[44].logoSprite = sortlogos[44];

            // Sweetness and creativity share the 90 to 95 band. Six malt positions use slot 1, and
            // additive slot 3 is used.
            sorts[45].sort_color = colors[1];
			sorts[45].sort_category = categories[2];
			sorts[45].difficult = 7;
			sorts[45].fix_srok = 168;
			sorts[45].sort_alcohol[0] = 66;
			sorts[45].sort_alcohol[1] = 71;
			sorts[45].sort_sweetness[0] = 90;
			sorts[45].sort_sweetness[1] = 95;
			sorts[45].sort_creativity[0] = 90;
			sorts[45].sort_creativity[1] = 95;
			sorts[45].fix_price = 5;
			sorts[45].malt_type[0] = malttypes[1];
			sorts[45].malt_type[1] = malttypes[1];
			sorts[45].malt_type[2] = malttypes[1];
			sorts[45].malt_type[3] = malttypes[1];
			sorts[45].malt_type[4] = malttypes[1];
			sorts[45].malt_type[5] = malttypes[1];
			sorts[45].malt_type[6] = malttypes[0];
			sorts[45].malt_type[7] = malttypes[0];
			sorts[45].hop_type = hoptypes[2];
			sorts[45].yeast_type = yeasttypes[0];
			sorts[45].addi_type[0] = additypes[3];
			sorts[45].addi_type[1] = additypes[0];
			sorts[45].cupSprite = sorticons[45];
            sorts[45].logoSprite = sortlogos[45];

            // This is the second difficulty-8 recipe: category 3, 2-wide ranges, price 7 and
            // prepare_srok 120. All eight malt positions are real (four of slot 3, four of slot
            // 4), and both additive positions are used (slots 1 and 3).
            sorts[46].sort_color = colors[1];
			sorts[46].sort_category = categories[3];
			sorts[46].difficult = 8;
			sorts[46].fix_srok = 144;
			sorts[46].sort_alcohol[0] = 29;
			sorts[46].sort_alcohol[1] = 31;
			sorts[46].sort_sweetness[0] = 49;
			sorts[46].sort_sweetness[1] = 51;
			sorts[46].sort_creativity[0] = 98;
			sorts[46].sort_creativity[1] = 100;
			sorts[46].fix_price = 7;
			sorts[46].malt_type[0] = malttypes[3];
			sorts[46].malt_type[1] = malttypes[3];
			sorts[46].malt_type[2] = malttypes[3];
			sorts[46].malt_type[3] = malttypes[3];
			sorts[46].malt_type[4] = malttypes[4];
			sorts[46].malt_type[5] = malttypes[4];
			sorts[46].malt_type[6] = malttypes[4];
			sorts[46].malt_type[7] = malttypes[4];
			sorts[46].hop_type = hoptypes[2];
			sorts[46].yeast_type = yeasttypes[2];
			sorts[46].addi_type[0] = additypes[1];
			sorts[46].addi_type[1] = additypes[3];
			sorts[46].cupSprite = sorticons[46];
            sorts[46].logoSprite = sortlogos[46];

            // Colour 2 covers sorts 47 to 69 and restarts at difficulty 1, so prepare_srok is 24
            // again. Alcohol 75 to 100 reaches the top, while sweetness 80 to 80 is a single
            // point.
            sorts[47].sort_color = colors[2];
			sorts[47].sort_category = categories[0];
			sorts[47].difficult = 1;
			sorts[47].fix_srok = 264;
			sorts[47].sort_alcohol[0] = 75;
			sorts[47].sort_alcohol[1] = 100;
			sorts[47].sort_sweetness[0] = 80;
			sorts[47].sort_sweetness[1] = 80;
			sorts[47].sort_creativity[0] = 0;
			sorts[47].sort_creativity[1] = 0;
			sorts[47].fix_price = 2;
			sorts[47].malt_type[0] = malttypes[1];
			sorts[47].malt_type[1] = malttypes[1];
			sorts[47].malt_type[2] = malttypes[1];
			sorts[47].malt_type[3] = malttypes[1];
			sorts[47].malt_type[4] = malttypes[0];
			sorts[47].malt_type[5] = malttypes[0];
			sorts[47].malt_type[6] = malttypes[0];
			sorts[47].malt_type[7] = malttypes[0];
			sorts[47].hop_type = hoptypes[0];
			sorts[47].yeast_type = yeasttypes[0];
			sorts[47].addi_type[0] = additypes[0];
			sorts[47].addi_type[1] = additypes[0];
			sorts[47].cupSprite = sorticons[47];
            sorts[47].logoSprite = sortlogos[47];

            // Difficulty 2 again, so prepare_srok is 48. Alcohol 9 to 34 and sweetness 6 to 31 are
            // both exactly 25 wide, and creativity is the single point 30.
            sorts[48].sort_color = colors[2];
			sorts[48].sort_category = categories[0];
			sorts[48].difficult = 2;
			sorts[48].fix_srok = 240;
			sorts[48].sort_alcohol[0] = 9;
			sorts[48].sort_alcohol[1] = 34;
			sorts[48].sort_sweetness[0] = 6;
			sorts[48].sort_sweetness[1] = 31;
			sorts[48].sort_creativity[0] = 30;
			sorts[48].sort_creativity[1] = 30;
			sorts[48].fix_price = 2.5f;
			sorts[48].malt_type[0] = malttypes[1];
			sorts[48].malt_type[1] = malttypes[1];
			sorts[48].malt_type[2] = malttypes[1];
			sorts[48].malt_type[3] = malttypes[2];
			sorts[48].malt_type[4] = malttypes[0];
			sorts[48].malt_type[5] = malttypes[0];
			sorts[48].malt_type[6] = malttypes[0];
			sorts[48].malt_type[7] = malttypes[0];
			sorts[48].hop_type = hoptypes[0];
			sorts[48].yeast_type = yeasttypes[0];
			sorts[48].addi_type[0] = additypes[0];
			sorts[48].addi_type[1] = additypes[0];
			sorts[48].cupSprite = sorticons[48];
            sorts[48].logoSprite = sortlogos[48];

            // Malt is three of slot 4 and one of slot 5. Alcohol 66 to 91 and sweetness 40 to 65
            // are 25 wide, and creativity is fixed at 60.
            sorts[49].sort_color = colors[2];
			sorts[49].sort_category = categories[0];
			sorts[49].difficult = 2;
			sorts[49].fix_srok = 240;
			sorts[49].sort_alcohol[0] = 66;
			sorts[49].sort_alcohol[1] = 91;
			sorts[49].sort_sweetness[0] = 40;
			sorts[49].sort_sweetness[1] = 65;
			sorts[49].sort_creativity[0] = 60;
			sorts[49].sort_creativity[1] = 60;
			sorts[49].fix_price = 2.5f;
			sorts[49].malt_type[0] = malttypes[4];
			sorts[49].malt_type[1] = malttypes[4];
			sorts[49].malt_type[2] = malttypes[4];
			sorts[49].malt_type[3] = malttypes[5];
			sorts[49].malt_type[4] = malttypes[0];
			sorts[49].malt_type[5] = malttypes[0];
			sorts[49].malt_type[6] = malttypes[0];
			sorts[49].malt_type[7] = malttypes[0];
			sorts[49].hop_type = hoptypes[0];
			sorts[49].yeast_type = yeasttypes[0];
			sorts[49].addi_type[0] = additypes[0];
			sorts[49].addi_type[1] = additypes[0];
			sorts[49].cupSprite = sorticons[49];
            sorts[49].logoSprite = sortlogos[49];

            // Malt is three of slot 5 and one of slot 1. Sweetness 75 to 100 reaches the top, and
            // creativity is fixed at 20.
            sorts[50].sort_color = colors[2];
			sorts[50].sort_category = categories[0];
			sorts[50].difficult = 2;
			sorts[50].fix_srok = 240;
			sorts[50].sort_alcohol[0] = 35;
			sorts[50].sort_alcohol[1] = 55;
			sorts[50].sort_sweetness[0] = 75;
			sorts[50].sort_sweetness[1] = 100;
			sorts[50].sort_creativity[0] = 20;
			sorts[50].sort_creativity[1] = 20;
			sorts[50].fix_price = 2.5f;
			sorts[50].malt_type[0] = malttypes[5];
			sorts[50].malt_type[1] = malttypes[5];
			sorts[50].malt_type[2] = malttypes[5];
			sorts[50].malt_type[3] = malttypes[1];
			sorts[50].malt_type[4] = malttypes[0];
			sorts[50].malt_type[5] = malttypes[0];
			sorts[50].malt_type[6] = malttypes[0];
			sorts[50].malt_type[7] = malttypes[0];
			sorts[50].hop_type = hoptypes[0];
			sorts[50].yeast_type = yeasttypes[0];
			sorts[50].addi_type[0] = additypes[0];
			sorts[50].addi_type[1] = additypes[0];
			sorts[50].cupSprite = sorticons[50];
            sorts[50].logoSprite = sortlogos[50];

            // Difficulty 3 moves to category 1. Malt is four of slot 1 and one of slot 2, with hop
            // slot 1.
            sorts[51].sort_color = colors[2];
			sorts[51].sort_category = categories[1];
			sorts[51].difficult = 3;
			sorts[51].fix_srok = 216;
			sorts[51].sort_alcohol[0] = 15;
			sorts[51].sort_alcohol[1] = 30;
			sorts[51].sort_sweetness[0] = 40;
			sorts[51].sort_sweetness[1] = 55;
			sorts[51].sort_creativity[0] = 40;
			sorts[51].sort_creativity[1] = 50;
			sorts[51].fix_price = 3;
			sorts[51].malt_type[0] = malttypes[1];
			sorts[51].malt_type[1] = malttypes[1];
			sorts[51].malt_type[2] = malttypes[1];
			sorts[51].malt_type[3] = malttypes[1];
			sorts[51].malt_type[4] = malttypes[2];
			sorts[51].malt_type[5] = malttypes[0];
			sorts[51].malt_type[6] = malttypes[0];
			sorts[51].malt_type[7] = malttypes[0];
			sorts[51].hop_type = hoptypes[1];
			sorts[51].yeast_type = yeasttypes[0];
			sorts[51].addi_type[0] = additypes[0];
			sorts[51].addi_type[1] = additypes[0];
			sorts[51].cupSprite = sorticons[51];
            sorts[51].logoSprite = sortlogos[51];

            // Malt is two of slot 4 and two of slot 3. Creativity 70 to 80 is the highest band
            // among the colour-2 difficulty-3 recipes.
            sorts[52].sort_color = colors[2];
			sorts[52].sort_category = categories[1];
			sorts[52].difficult = 3;
			sorts[52].fix_srok = 216;
			sorts[52].sort_alcohol[0] = 50;
			sorts[52].sort_alcohol[1] = 65;
			sorts[52].sort_sweetness[0] = 40;
			sorts[52].sort_sweetness[1] = 55;
			sorts[52].sort_creativity[0] = 70;
			sorts[52].sort_creativity[1] = 80;
			sorts[52].fix_price = 3;
			sorts[52].malt_type[0] = malttypes[4];
			sorts[52].malt_type[1] = malttypes[4];
			sorts[52].malt_type[2] = malttypes[3];
			sorts[52].malt_type[3] = malttypes[3];
			sorts[52].malt_type[4] = malttypes[0];
			sorts[52].malt_type[5] = malttypes[0];
			sorts[52].malt_type[6] = malttypes[0];
			sorts[52].malt_type[7] = malttypes[0];
			sorts[52].hop_type = hoptypes[1];
			sorts[52].yeast_type = yeasttypes[0];
			sorts[52].addi_type[0] = additypes[0];
			sorts[52].addi_type[1] = additypes[0];
			sorts[52].cupSprite = sorticons[52];
            sorts[52].logoSprite = sortlogos[52];

            // Difficulty 4 gives prepare_srok 72. Yeast slot 1 with malt of four of slot 1 and one
            // of slot 2.
            sorts[53].sort_color = colors[2];
			sorts[53].sort_category = categories[1];
			sorts[53].difficult = 4;
			sorts[53].fix_srok = 216;
			sorts[53].sort_alcohol[0] = 20;
			sorts[53].sort_alcohol[1] = 30;
			sorts[53].sort_sweetness[0] = 24;
			sorts[53].sort_sweetness[1] = 34;
			sorts[53].sort_creativity[0] = 19;
			sorts[53].sort_creativity[1] = 34;
			sorts[53].fix_price = 3.5f;
			sorts[53].malt_type[0] = malttypes[1];
			sorts[53].malt_type[1] = malttypes[1];
			sorts[53].malt_type[2] = malttypes[1];
			sorts[53].malt_type[3] = malttypes[1];
			sorts[53].malt_type[4] = malttypes[2];
			sorts[53].malt_type[5] = malttypes[0];
			sorts[53].malt_type[6] = malttypes[0];
			sorts[53].malt_type[7] = malttypes[0];
			sorts[53].hop_type = hoptypes[0];
			sorts[53].yeast_type = yeasttypes[1];
			sorts[53].addi_type[0] = additypes[0];
			sorts[53].addi_type[1] = additypes[0];
			sorts[53].cupSprite = sorticons[53];
            sorts[53].logoSprite = sortlogos[53];

            // Same alcohol and creativity bands as sort 53 (20 to 30, 19 to 34), but sweetness
            // moves to 70 to 80 and the hop is slot 1.
            sorts[54].sort_color = colors[2];
			sorts[54].sort_category = categories[1];
			sorts[54].difficult = 4;
			sorts[54].fix_srok = 216;
			sorts[54].sort_alcohol[0] = 20;
			sorts[54].sort_alcohol[1] = 30;
			sorts[54].sort_sweetness[0] = 70;
			sorts[54].sort_sweetness[1] = 80;
			sorts[54].sort_creativity[0] = 19;
			sorts[54].sort_creativity[1] = 34;
			sorts[54].fix_price = 3.5f;
			sorts[54].malt_type[0] = malttypes[1];
			sorts[54].malt_type[1] = malttypes[1];
			sorts[54].malt_type[2] = malttypes[1];
			sorts[54].malt_type[3] = malttypes[1];
			sorts[54].malt_type[4] = malttypes[1];
			sorts[54].malt_type[5] = malttypes[0];
			sorts[54].malt_type[6] = malttypes[0];
			sorts[54].malt_type[7] = malttypes[0];
			sorts[54].hop_type = hoptypes[1];
			sorts[54].yeast_type = yeasttypes[0];
			sorts[54].addi_type[0] = additypes[0];
			sorts[54].addi_type[1] = additypes[0];
			sorts[54].cupSprite = sorticons[54];
            sorts[54].logoSprite = sortlogos[54];

            // Additive slot 2 with four malt positions of slot 1. Creativity 66 to 81 is 15 wide.
            sorts[55].sort_color = colors[2];
			sorts[55].sort_category = categories[1];
			sorts[55].difficult = 4;
			sorts[55].fix_srok = 216;
			sorts[55].sort_alcohol[0] = 20;
			sorts[55].sort_alcohol[1] = 30;
			sorts[55].sort_sweetness[0] = 24;
			sorts[55].sort_sweetness[1] = 34;
			sorts[55].sort_creativity[0] = 66;
			sorts[55].sort_creativity[1] = 81;
			sorts[55].fix_price = 3.5f;
			sorts[55].malt_type[0] = malttypes[1];
			sorts[55].malt_type[1] = malttypes[1];
			sorts[55].malt_type[2] = malttypes[1];
			sorts[55].malt_type[3] = malttypes[1];
			sorts[55].malt_type[4] = malttypes[0];
			sorts[55].malt_type[5] = malttypes[0];
			sorts[55].malt_type[6] = malttypes[0];
			sorts[55].malt_type[7] = malttypes[0];
			sorts[55].hop_type = hoptypes[0];
			sorts[55].yeast_type = yeasttypes[0];
			sorts[55].addi_type[0] = additypes[2];
			sorts[55].addi_type[1] = additypes[0];
			sorts[55].cupSprite = sorticons[55];
            sorts[55].logoSprite = sortlogos[55];

            // Additive slot 2 again, with malt of two of slot 1 and two of slot 2. Sweetness and
            // creativity share the 80 to 90 band.
            sorts[56].sort_color = colors[2];
			sorts[56].sort_category = categories[1];
			sorts[56].difficult = 4;
			sorts[56].fix_srok = 216;
			sorts[56].sort_alcohol[0] = 40;
			sorts[56].sort_alcohol[1] = 55;
			sorts[56].sort_sweetness[0] = 80;
			sorts[56].sort_sweetness[1] = 90;
			sorts[56].sort_creativity[0] = 80;
			sorts[56].sort_creativity[1] = 90;
			sorts[56].fix_price = 3.5f;
			sorts[56].malt_type[0] = malttypes[1];
			sorts[56].malt_type[1] = malttypes[1];
			sorts[56].malt_type[2] = malttypes[2];
			sorts[56].malt_type[3] = malttypes[2];
			sorts[56].malt_type[4] = malttypes[0];
			sorts[56].malt_type[5] = malttypes[0];
			sorts[56].malt_type[6] = malttypes[0];
			sorts[56].malt_type[7] = malttypes[0];
			sorts[56].hop_type = hoptypes[0];
			sorts[56].yeast_type = yeasttypes[0];
			sorts[56].addi_type[0] = additypes[2];
			sorts[56].addi_type[1] = additypes[0];
			sorts[56].cupSprite = sorticons[56];
            sorts[56].logoSprite = sortlogos[56];

            // Difficulty 5 gives prepare_srok 72 and fix_srok 192. Five of malt slot 1 with hop
            // slot 1, and no additive.
            sorts[57].sort_color = colors[2];
			sorts[57].sort_category = categories[1];
			sorts[57].difficult = 5;
			sorts[57].fix_srok = 192;
			sorts[57].sort_alcohol[0] = 35;
			sorts[57].sort_alcohol[1] = 45;
			sorts[57].sort_sweetness[0] = 24;
			sorts[57].sort_sweetness[1] = 34;
			sorts[57].sort_creativity[0] = 66;
			sorts[57].sort_creativity[1] = 76;
			sorts[57].fix_price = 4;
			sorts[57].malt_type[0] = malttypes[1];
			sorts[57].malt_type[1] = malttypes[1];
			sorts[57].malt_type[2] = malttypes[1];
			sorts[57].malt_type[3] = malttypes[1];
			sorts[57].malt_type[4] = malttypes[1];
			sorts[57].malt_type[5] = malttypes[0];
			sorts[57].malt_type[6] = malttypes[0];
			sorts[57].malt_type[7] = malttypes[0];
			sorts[57].hop_type = hoptypes[1];
			sorts[57].yeast_type = yeasttypes[0];
			sorts[57].addi_type[0] = additypes[0];
			sorts[57].addi_type[1] = additypes[0];
			sorts[57].cupSprite = sorticons[57];
            sorts[57].logoSprite = sortlogos[57];

            // Alcohol 85 to 95 is high, with yeast slot 1 and additive slot 1. Sweetness 20 to 30
            // is low.
            sorts[58].sort_color = colors[2];
			sorts[58].sort_category = categories[1];
			sorts[58].difficult = 5;
			sorts[58].fix_srok = 192;
			sorts[58].sort_alcohol[0] = 85;
			sorts[58].sort_alcohol[1] = 95;
			sorts[58].sort_sweetness[0] = 20;
			sorts[58].sort_sweetness[1] = 30;
			sorts[58].sort_creativity[0] = 50;
			sorts[58].sort_creativity[1] = 60;
			sorts[58].fix_price = 4;
			sorts[58].malt_type[0] = malttypes[1];
			sorts[58].malt_type[1] = malttypes[1];
			sorts[58].malt_type[2] = malttypes[1];
			sorts[58].malt_type[3] = malttypes[1];
			sorts[58].malt_type[4] = malttypes[0];
			sorts[58].malt_type[5] = malttypes[0];
			sorts[58].malt_type[6] = malttypes[0];
			sorts[58].malt_type[7] = malttypes[0];
			sorts[58].hop_type = hoptypes[0];
			sorts[58].yeast_type = yeasttypes[1];
			sorts[58].addi_type[0] = additypes[1];
			sorts[58].addi_type[1] = additypes[0];
			sorts[58].cupSprite = sorticons[58];
            sorts[58].logoSprite = sortlogos[58];

            // Sweetness 10 to 20 is low while creativity 85 to 95 is high. Hop slot 1 and additive
            // slot 1.
            sorts[59].sort_color = colors[2];
			sorts[59].sort_category = categories[1];
			sorts[59].difficult = 5;
			sorts[59].fix_srok = 192;
			sorts[59].sort_alcohol[0] = 80;
			sorts[59].sort_alcohol[1] = 90;
			sorts[59].sort_sweetness[0] = 10;
			sorts[59].sort_sweetness[1] = 20;
			sorts[59].sort_creativity[0] = 85;
			sorts[59].sort_creativity[1] = 95;
			sorts[59].fix_price = 4;
			sorts[59].malt_type[0] = malttypes[1];
			sorts[59].malt_type[1] = malttypes[1];
			sorts[59].malt_type[2] = malttypes[1];
			sorts[59].malt_type[3] = malttypes[1];
			sorts[59].malt_type[4] = malttypes[0];
			sorts[59].malt_type[5] = malttypes[0];
			sorts[59].malt_type[6] = malttypes[0];
			sorts[59].malt_type[7] = malttypes[0];
			sorts[59].hop_type = hoptypes[1];
			sorts[59].yeast_type = yeasttypes[0];
			sorts[59].addi_type[0] = additypes[1];
			sorts[59].addi_type[1] = additypes[0];
			sorts[59].cupSprite = sorticons[59];
            sorts[59].logoSprite = sortlogos[59];

            // Difficulty 6 gives prepare_srok 96. Alcohol 0 to 5 is the lowest band any recipe
            // uses, and both additive positions are used (slots 2 and 3).
            sorts[60].sort_color = colors[2];
			sorts[60].sort_category = categories[2];
			sorts[60].difficult = 6;
			sorts[60].fix_srok = 192;
			sorts[60].sort_alcohol[0] = 0;
			sorts[60].sort_alcohol[1] = 5;
			sorts[60].sort_sweetness[0] = 20;
			sorts[60].sort_sweetness[1] = 25;
			sorts[60].sort_creativity[0] = 50;
			sorts[60].sort_creativity[1] = 60;
			sorts[60].fix_price = 4.5f;
			sorts[60].malt_type[0] = malttypes[1];
			sorts[60].malt_type[1] = malttypes[1];
			sorts[60].malt_type[2] = malttypes[1];
			sorts[60].malt_type[3] = malttypes[1];
			sorts[60].malt_type[4] = malttypes[0];
			sorts[60].malt_type[5] = malttypes[0];
			sorts[60].malt_type[6] = malttypes[0];
			sorts[60].malt_type[7] = malttypes[0];
			sorts[60].hop_type = hoptypes[0];
			sorts[60].yeast_type = yeasttypes[0];
			sorts[60].addi_type[0] = additypes[2];
			sorts[60].addi_type[1] = additypes[3];
			sorts[60].cupSprite = sorticons[60];
            sorts[60].logoSprite = sortlogos[60];

            // Creativity 90 to 95 with yeast slot 2 and additive slot 2. Malt is three of slot 1
            // and one of slot 3.
            sorts[61].sort_color = colors[2];
			sorts[61].sort_category = categories[2];
			sorts[61].difficult = 6;
			sorts[61].fix_srok = 192;
			sorts[61].sort_alcohol[0] = 25;
			sorts[61].sort_alcohol[1] = 30;
			sorts[61].sort_sweetness[0] = 10;
			sorts[61].sort_sweetness[1] = 20;
			sorts[61].sort_creativity[0] = 90;
			sorts[61].sort_creativity[1] = 95;
			sorts[61].fix_price = 4.5f;
			sorts[61].malt_type[0] = malttypes[1];
			sorts[61].malt_type[1] = malttypes[1];
			sorts[61].malt_type[2] = malttypes[1];
			sorts[61].malt_type[3] = malttypes[3];
			sorts[61].malt_type[4] = malttypes[0];
			sorts[61].malt_type[5] = malttypes[0];
			sorts[61].malt_type[6] = malttypes[0];
			sorts[61].malt_type[7] = malttypes[0];
			sorts[61].hop_type = hoptypes[0];
			sorts[61].yeast_type = yeasttypes[2];
			sorts[61].addi_type[0] = additypes[2];
			sorts[61].addi_type[1] = additypes[0];
			sorts[61].cupSprite = sorticons[61];
            sorts[61].logoSprite = sortlogos[61];

            // Same malt layout as sort 61, but additive slot 3 and ranges at 40 to 45, 25 to 30
            // and 60 to 65.
            sorts[62].sort_color = colors[2];
			sorts[62].sort_category = categories[2];
			sorts[62].difficult = 6;
			sorts[62].fix_srok = 192;
			sorts[62].sort_alcohol[0] = 40;
			sorts[62].sort_alcohol[1] = 45;
			sorts[62].sort_sweetness[0] = 25;
			sorts[62].sort_sweetness[1] = 30;
			sorts[62].sort_creativity[0] = 60;
			sorts[62].sort_creativity[1] = 65;
			sorts[62].fix_price = 4.5f;
			sorts[62].malt_type[0] = malttypes[1];
			sorts[62].malt_type[1] = malttypes[1];
			sorts[62].malt_type[2] = malttypes[1];
			sorts[62].malt_type[3] = malttypes[3];
			sorts[62].malt_type[4] = malttypes[0];
			sorts[62].malt_type[5] = malttypes[0];
			sorts[62].malt_type[6] = malttypes[0];
			sorts[62].malt_type[7] = malttypes[0];
			sorts[62].hop_type = hoptypes[0];
			sorts[62].yeast_type = yeasttypes[2];
			sorts[62].addi_type[0] = additypes[3];
			sorts[62].addi_type[1] = additypes[0];
			sorts[62].cupSprite = sorticons[62];
            sorts[62].logoSprite = sortlogos[62];

            // Sweetness 5 to 10 sits near the bottom. Hop slot 1, yeast slot 2, additive slot 1.
            sorts[63].sort_color = colors[2];
			sorts[63].sort_category = categories[2];
			sorts[63].difficult = 6;
			sorts[63].fix_srok = 192;
			sorts[63].sort_alcohol[0] = 45;
			sorts[63].sort_alcohol[1] = 55;
			sorts[63].sort_sweetness[0] = 5;
			sorts[63].sort_sweetness[1] = 10;
			sorts[63].sort_creativity[0] = 80;
			sorts[63].sort_creativity[1] = 85;
			sorts[63].fix_price = 4.5f;
			sorts[63].malt_type[0] = malttypes[1];
			sorts[63].malt_type[1] = malttypes[1];
			sorts[63].malt_type[2] = malttypes[1];
			sorts[63].malt_type[3] = malttypes[3];
			sorts[63].malt_type[4] = malttypes[0];
			sorts[63].malt_type[5] = malttypes[0];
			sorts[63].malt_type[6] = malttypes[0];
			sorts[63].malt_type[7] = malttypes[0];
			sorts[63].hop_type = hoptypes[1];
			sorts[63].yeast_type = yeasttypes[2];
			sorts[63].addi_type[0] = additypes[1];
			sorts[63].addi_type[1] = additypes[0];
			sorts[63].cupSprite = sorticons[63];
            sorts[63].logoSprite = sortlogos[63];

            // Creativity 0 to 5 sits at the very bottom for a category-2 recipe. Hop, yeast and
            // additive are all slot 1.
            sorts[64].sort_color = colors[2];
			sorts[64].sort_category = categories[2];
			sorts[64].difficult = 6;
			sorts[64].fix_srok = 192;
			sorts[64].sort_alcohol[0] = 70;
			sorts[64].sort_alcohol[1] = 75;
			sorts[64].sort_sweetness[0] = 45;
			sorts[64].sort_sweetness[1] = 50;
			sorts[64].sort_creativity[0] = 0;
			sorts[64].sort_creativity[1] = 5;
			sorts[64].fix_price = 4.5f;
			sorts[64].malt_type[0] = malttypes[1];
			sorts[64].malt_type[1] = malttypes[1];
			sorts[64].malt_type[2] = malttypes[1];
			sorts[64].malt_type[3] = malttypes[1];
			sorts[64].malt_type[4] = malttypes[1];
			sorts[64].malt_type[5] = malttypes[0];
			sorts[64].malt_type[6] = malttypes[0];
			sorts[64].malt_type[7] = malttypes[0];
			sorts[64].hop_type = hoptypes[1];
			sorts[64].yeast_type = yeasttypes[1];
			sorts[64].addi_type[0] = additypes[1];
			sorts[64].addi_type[1] = additypes[0];
			sorts[64].cupSprite = sorticons[64];
            sorts[64].logoSprite = sortlogos[64];

            // Difficulty 7 gives prepare_srok 96 and fix_srok 168. Malt is two of slot 1 and two
            // of slot 2, with hop slot 2.
            sorts[65].sort_color = colors[2];
			sorts[65].sort_category = categories[2];
			sorts[65].difficult = 7;
			sorts[65].fix_srok = 168;
			sorts[65].sort_alcohol[0] = 10;
			sorts[65].sort_alcohol[1] = 15;
			sorts[65].sort_sweetness[0] = 50;
			sorts[65].sort_sweetness[1] = 55;
			sorts[65].sort_creativity[0] = 75;
			sorts[65].sort_creativity[1] = 80;
			sorts[65].fix_price = 5;
			sorts[65].malt_type[0] = malttypes[1];
			sorts[65].malt_type[1] = malttypes[1];
			sorts[65].malt_type[2] = malttypes[2];
			sorts[65].malt_type[3] = malttypes[2];
			sorts[65].malt_type[4] = malttypes[0];
			sorts[65].malt_type[5] = malttypes[0];
			sorts[65].malt_type[6] = malttypes[0];
			sorts[65].malt_type[7] = malttypes[0];
			sorts[65].hop_type = hoptypes[2];
			sorts[65].yeast_type = yeasttypes[1];
			sorts[65].addi_type[0] = additypes[1];
			sorts[65].addi_type[1] = additypes[0];
			sorts[65].cupSprite = sorticons[65];
            sorts[65].logoSprite = sortlogos[65];

            // Six malt positions use slot 3, with hop and yeast both slot 2 and no additive. All
            // ranges are 5 wide.
            sorts[66].sort_color = colors[2];
			sorts[66].sort_category = categories[2];
			sorts[66].difficult = 7;
			sorts[66].fix_srok = 168;
			sorts[66].sort_alcohol[0] = 55;
			sorts[66].sort_alcohol[1] = 60;
			sorts[66].sort_sweetness[0] = 70;
			sorts[66].sort_sweetness[1] = 75;
			sorts[66].sort_creativity[0] = 35;
			sorts[66].sort_creativity[1] = 40;
			sorts[66].fix_price = 5;
			sorts[66].malt_type[0] = malttypes[3];
			sorts[66].malt_type[1] = malttypes[3];
			sorts[66].malt_type[2] = malttypes[3];
			sorts[66].malt_type[3] = malttypes[3];
			sorts[66].malt_type[4] = malttypes[3];
			sorts[66].malt_type[5] = malttypes[3];
			sorts[66].malt_type[6] = malttypes[0];
			sorts[66].malt_type[7] = malttypes[0];
			sorts[66].hop_type = hoptypes[2];
			sorts[66].yeast_type = yeasttypes[2];
			sorts[66].addi_type[0] = additypes[0];
			sorts[66].addi_type[1] = additypes[0];
			sorts[66].cupSprite = sorticons[66];
            sorts[66].logoSprite = sortlogos[66];

            // Alcohol 85 to 90, sweetness 90 to 95 and creativity 85 to 90 make this the
            // highest-banded difficulty-7 recipe. Malt is three of slot 1 and one of slot 4.
            sorts[67].sort_color = colors[2];
			sorts[67].sort_category = categories[2];
			sorts[67].difficult = 7;
			sorts[67].fix_srok = 168;
			sorts[67].sort_alcohol[0] = 85;
			sorts[67].sort_alcohol[1] = 90;
			sorts[67].sort_sweetness[0] = 90;
			sorts[67].sort_sweetness[1] = 95;
			sorts[67].sort_creativity[0] = 85;
			sorts[67].sort_creativity[1] = 90;
			sorts[67].fix_price = 5;
			sorts[67].malt_type[0] = malttypes[1];
			sorts[67].malt_type[1] = malttypes[1];
			sorts[67].malt_type[2] = malttypes[1];
			sorts[67].malt_type[3] = malttypes[4];
			sorts[67].malt_type[4] = malttypes[0];
			sorts[67].malt_type[5] = malttypes[0];
			sorts[67].malt_type[6] = malttypes[0];
			sorts[67].malt_type[7] = malttypes[0];
			sorts[67].hop_type = hoptypes[2];
			sorts[67].yeast_type = yeasttypes[1];
			sorts[67].addi_type[0] = additypes[3];
			sorts[67].addi_type[1] = additypes[0];
			sorts[67].cupSprite = sorticons[67];
            sorts[67].logoSprite = sortlogos[67];

            // Hop slot 1, yeast slot 2 and additive slot 1. Alcohol 75 to 80 with sweetness and
            // creativity both 35 to 40.
            sorts[68].sort_color = colors[2];
			sorts[68].sort_category = categories[2];
			sorts[68].difficult = 7;
			sorts[68].fix_srok = 168;
			sorts[68].sort_alcohol[0] = 75;
			sorts[68].sort_alcohol[1] = 80;
			sorts[68].sort_sweetness[0] = 35;
			sorts[68].sort_sweetness[1] = 40;
			sorts[68].sort_creativity[0] = 35;
			sorts[68].sort_creativity[1] = 40;
			sorts[68].fix_price = 5;
			sorts[68].malt_type[0] = malttypes[1];
			sorts[68].malt_type[1] = malttypes[1];
			sorts[68].malt_type[2] = malttypes[1];
			sorts[68].malt_type[3] = malttypes[1];
			sorts[68].malt_type[4] = malttypes[0];
			sorts[68].malt_type[5] = malttypes[0];
			sorts[68].malt_type[6] = malttypes[0];
			sorts[68].malt_type[7] = malttypes[0];
			sorts[68].hop_type = hoptypes[1];
			sorts[68].yeast_type = yeasttypes[2];
			sorts[68].addi_type[0] = additypes[1];
			sorts[68].addi_type[1] = additypes[0];
			sorts[68].cupSprite = sorticons[68];
            sorts[68].logoSprite = sortlogos[68];

            // This is the last recipe, the third at difficulty 8, so it gets prepare_srok 120.
            // Sweetness 0 to 2 touches the bottom of the scale. The malt ends with two positions
            // of slot 3 instead of filler, so all eight are real grains.
            sorts[69].sort_color = colors[2];
			sorts[69].sort_category = categories[3];
			sorts[69].difficult = 8;
			sorts[69].fix_srok = 144;
			sorts[69].sort_alcohol[0] = 19;
			sorts[69].sort_alcohol[1] = 21;
			sorts[69].sort_sweetness[0] = 0;
			sorts[69].sort_sweetness[1] = 2;
			sorts[69].sort_creativity[0] = 98;
			sorts[69].sort_creativity[1] = 100;
			sorts[69].fix_price = 7;
			sorts[69].malt_type[0] = malttypes[1];
			sorts[69].malt_type[1] = malttypes[1];
			sorts[69].malt_type[2] = malttypes[1];
			sorts[69].malt_type[3] = malttypes[1];
			sorts[69].malt_type[4] = malttypes[1];
			sorts[69].malt_type[5] = malttypes[1];
			sorts[69].malt_type[6] = malttypes[3];
			sorts[69].malt_type[7] = malttypes[3];
			sorts[69].hop_type = hoptypes[2];
			sorts[69].yeast_type = yeasttypes[2];
			sorts[69].addi_type[0] = additypes[2];
			sorts[69].addi_type[1] = additypes[0];
            sorts[69].cupSprite = sorticons[69];
            sorts[69].logoSprite = sortlogos[69];

            // Slot 0 is set up apart from the recipes. It gets colour 2, category 0, the longest
            // fix_srok (312) and the lowest fix_price (1). Its difficulty, ranges, ingredients and
            // additives are not assigned here, so they keep prefab values.
            sorts[0].sort_color = colors[2];
			sorts[0].sort_category = categories[0];
			sorts[0].fix_srok = 312;
			sorts[0].fix_price = 1;
            // prepare_srok is set here by hand because the loop below starts at 1 and never
            // touches slot 0. The value 48 equals what the loop gives difficulties 2 and 3.
            sorts[0].prepare_srok = 48;
            sorts[0].cupSprite = sorticons[0];
            sorts[0].logoSprite = sortlogos[0];

            // Derives each recipe's preparation time from its difficulty instead of setting it in
            // each block. The upper bound is the literal 70, so it covers exactly indexes 1 to 69;
            // any sort past 69 is not visited. Example: sort 46 has difficulty 8, fails the first
            // four tests and gets 120.
            for (int i = 1; i < 70; i++)
            {
                // The bands double up from difficulty 2 on, so prepare_srok has five values across
                // eight difficulties: 24, 48, 72, 96 and 120.
                if (sorts[i].difficult == 1)
                {
                    sorts[i].prepare_srok = 24;
                }
                else if (sorts[i].difficult == 2 || sorts[i].difficult == 3)
                {
                    sorts[i].prepare_srok = 48;
                }
                else if (sorts[i].difficult == 4 || sorts[i].difficult == 5)
                {
                    sorts[i].prepare_srok = 72;
                }
                else if (sorts[i].difficult == 6 || sorts[i].difficult == 7)
                {
                    sorts[i].prepare_srok = 96;
                }
                else
                {
                    // The else catches any difficulty outside 1 to 7, not just 8. A sort whose
                    // difficult field was left unset would also get the longest time here.
                    sorts[i].prepare_srok = 120;
                }
            }

            

            // This third language chain sets skill and pub-upgrade names and info texts, plus
            // kettle names. Info strings use \r\n line breaks, so their on-screen layout depends
            // on where those breaks sit. Editing the wording in one language leaves the others
            // untouched.
            if (_russian)
            {
                skills[0].skill_name = "Точная настройка оборудования";
                // The percentages and amounts inside these info texts are display text only.
                // Nothing in this method applies them, so changing a number here changes only what
                // the player reads.
                skills[0].info = "В ручном режиме варки:\r\nКаждый уровень увеличивает\r\nскорость возвращения стрелок регуляторов\r\nв зеленую зону на 9%\r\n\r\nПри пропуске ручного режима варки:\r\nКаждый уровень повышает шанс\r\nсварить высококачественное пиво";

                skills[1].skill_name = "Система терморегуляции";
                skills[1].info = "В ручном режиме варки:\r\nКаждый уровень уменьшает\r\nскорость отклонения стрелок\r\nрегуляторов от зеленой зоны на 9%\r\n\r\nПри пропуске ручного режима варки:\r\nКаждый уровень повышает шанс\r\nсварить высококачественное пиво";

                skills[2].skill_name = "Фильтры";
                skills[2].info = "В ручном режиме варки:\r\nКаждый уровень увеличивает ширину\r\nзеленой и желтой зон регуляторов на 10%\r\n\r\nВ пропуске ручного режима варки:\r\nКаждый уровень повышает шанс\r\nсварить высококачественное пиво";

                skills[3].skill_name = "Система очистки воды";
                skills[3].info = "Каждый уровень увеличивает итоговое\r\nкачество сваренного пива на 2%";

                // The hourly costs and bonuses quoted for each upgrade level are likewise text
                // only. The purchase prices set after this chain are separate values.
                pub_upgrades[0].pubupgrade_name = "Снековое меню";
                pub_upgrades[0].info = "Каждый уровень увеличивает доход на 20%,\r\nа расходы на содержание на $ 3 в час";

                pub_upgrades[1].pubupgrade_name = "Размер паба";
                pub_upgrades[1].info = "Каждый уровень увеличивает максимальное\r\nчисло посетителей на 50,\r\nвместимость склада паба на 400 пинт,\r\nа расходы на содержание на $ 3 в час";

                pub_upgrades[2].pubupgrade_name = "Система охраны";
                pub_upgrades[2].info = "Каждый уровень снижает вероятность\r\nуспеха чужих агентов  на 10%,\r\nцену их действий увеличивает на 20%,\r\nа расходы на содержание увеличивает на $ 1 в час";

                pub_upgrades[3].pubupgrade_name = "Антураж";
                pub_upgrades[3].info = "Каждый уровень увеличивает минимальную\r\nпопулярность паба на 10%,\r\nа расходы на содержание на $ 1 в час";

                // Kettle names run from small to huge by index, in step with the capacities of 40,
                // 160, 400 and 1000 pints set below.
                kettles[0].kettle_name = "Малый котел";
                kettles[1].kettle_name = "Средний котел";
                kettles[2].kettle_name = "Большой котел";
                kettles[3].kettle_name = "Огромный котел";
            }
            else if (_english)
            {
                // The English branch fills the same skill, upgrade and kettle slots as the Russian
                // branch, with the same line-break layout in each info text.
                skills[0].skill_name = "Precisely configure equipment";
                skills[0].info = "When brewing manually:\r\nEach level increases the speed with which\r\nthe regulators return to the green zones by 9%\r\n\r\nWhen skipping manual brewing:\r\nEach level increases the chance of brewing high-quality beer";

                skills[1].skill_name = "Thermoregulatory system";
                skills[1].info = "When brewing manually:\r\nEach level decreases the speed with which\r\nthe regulators deviate from the green zones by 9%\r\n\r\nWhen skipping manual brewing:\r\nEach level increases the chance of brewing high-quality beer";

                skills[2].skill_name = "Filters";
                skills[2].info = "When brewing manually:\r\nEach level increases the width of the green\r\nand yellow zones of the regulators by 10%\r\n\r\nWhen skipping manual brewing:\r\nEach level increases the chance of brewing high-quality beer";

                skills[3].skill_name = "Water purification system";
                skills[3].info = "Each level increases the final\r\nquality of brewed beer by 2%";

                pub_upgrades[0].pubupgrade_name = "Snack menu";
                pub_upgrades[0].info = "Each level increases the revenue by 20% and\r\nincreases the maintenance costs by $ 3 per hour";

                pub_upgrades[1].pubupgrade_name = "Pub size";
                pub_upgrades[1].info = "Each level increases the maximum\r\nnumber of visitors by 50,\r\nincreases the storage capacity by 400 pints and\r\nincreases the maintenance costs by $ 3 per hour";

                pub_upgrades[2].pubupgrade_name = "Security system";
                pub_upgrades[2].info = "Each level reduces the chances\r\nof success of rival agents by 10%\r\nincreases the price of their actions by 20% and\r\nincreases the maintenance costs by $ 1 per hour";

                pub_upgrades[3].pubupgrade_name = "Entourage";
                pub_upgrades[3].info = "Each level increases the minimum\r\npopularity of the pub by 10% and\r\nincreases the maintenance costs by $ 1 per hour";

                kettles[0].kettle_name = "Small brewery tank";
                kettles[1].kettle_name = "Medium brewery tank";
                kettles[2].kettle_name = "Big brewery tank";
                kettles[3].kettle_name = "Huge brewery tank";
            }
            else if (_german)
            {
                skills[0].skill_name = "Geräte genau konfigurieren";
                skills[0].info = "Im manuellen Brau-Modus:\r\nJede Stufe vergrößert die Geschwindigkeit der Rückstellung\r\nder Anzeiger der Regler in den grünen Bereich um 9%\r\n\r\nBeim Aussetzen des manuellen Brau-Modus:\r\nJede Stufe erhöht eine Chance, ein\r\nqualitativ hochstehendes Bier zu brauen";

                skills[1].skill_name = "Thermoregulatorisches system";
                skills[1].info = "Im manuellen Brau-Modus:\r\nJede Stufe reduziert die Geschwindigkeit der Abweichung\r\nder Anzeiger der Regler von dem grünen Bereich um 9%\r\n\r\nBeim Aussetzen des manuellen Brau-Modus:\r\nJede Stufe erhöht eine Chance, ein\r\nqualitativ hochstehendes Bier zu brauen";

                skills[2].skill_name = "Filter";
                skills[2].info = "Im manuellen Brau-Modus:\r\nJede Stufe vergrößert die Breite der grünen\r\nund gelben Bereiche der Regler um 10%\r\n\r\nBeim Aussetzen des manuellen Brau-Modus:\r\nJede Stufe erhöht eine Chance, ein\r\nqualitativ hochstehendes Bier zu brauen";

                skills[3].skill_name = "Wasseraufbereitungssystem";
                skills[3].info = "Jede Stufe vergrößert die Abschlussqualität\r\ndes gebrauten Biers um 2%";

                pub_upgrades[0].pubupgrade_name = "Snack-Menü";
                pub_upgrades[0].info = "Jede Stufe vergrößert den Ertrag um 20%,\r\nund Unterhaltungskosten um $ 3 pro Stunde";

                pub_upgrades[1].pubupgrade_name = "Kneipe Größe";
                pub_upgrades[1].info = "Jede Stufe vergrößert eine maximale Anzahl der\r\nBesucher um 50, Lagerkapazität des Pubs um 400 Pinten,\r\nund Unterhaltungskosten um $ 3 pro Stunde";

                pub_upgrades[2].pubupgrade_name = "Sicherheitssystem";
                pub_upgrades[2].info = "Jede Stufe reduziert eine Erfolgswahrscheinlichkeit\r\nder Handlungen der fremden Agenten um 10%,\r\nvergrößert den Preis deren Handlungen um 20%,\r\nund Unterhaltungskosten um $ 1 pro Stunde";

                pub_upgrades[3].pubupgrade_name = "Umgebung";
                pub_upgrades[3].info = "Jede Stufe vergrößert die minimale Popularität\r\num 10%, und Unterhaltungskosten um $ 1 pro Stunde";

                kettles[0].kettle_name = "Kleiner Braukessel";
                kettles[1].kettle_name = "Mittlerer Braukessel";
                kettles[2].kettle_name = "Großer Braukessel";
                kettles[3].kettle_name = "Riesiger Braukessel";
            }
            else if (_french)
            {
                skills[0].skill_name = "Réglage précis de l'équipement";
                skills[0].info = "En le mode de brassage manuel:\r\nChaque niveau augmente le taux de retour des\r\nflèches des régulateurs dans la zone verte de 9 %\r\n\r\nEn sautant le mode de cuisson manuel:\r\nchaque niveau augmente les chances\r\nde brasser de la bière de haute qualité";

                skills[1].skill_name = "Système de thermorégulation";
                skills[1].info = "En le mode de brassage manuel:\r\nChaque niveau réduit le taux de déviation des\r\nflèches des régulateurs de la zone verte de 9 %\r\n\r\nEn sautant le mode de cuisson manuel:\r\nchaque niveau augmente les chances\r\nde brasser de la bière de haute qualité";

                skills[2].skill_name = "Filtres";
                skills[2].info = "En le mode de brassage manuel:\r\nChaque niveau augmente la largeur des zones\r\nvertes et jaunes des régulateurs de 10 %\r\n\r\nEn sautant le mode de cuisson manuel:\r\nchaque niveau augmente les chances\r\nde brasser de la bière de haute qualité";

                skills[3].skill_name = "Système de purification d'eau";
                skills[3].info = "Chaque niveau augmente la qualité finale de la bière brassée de 2 %";

                pub_upgrades[0].pubupgrade_name = "Menu snack";
                pub_upgrades[0].info = "Chaque niveau augmente les revenus de 20 %\r\net les coûts d'entretien de $ 3 par heure";

                pub_upgrades[1].pubupgrade_name = "Taille de pub";
                pub_upgrades[1].info = "Chaque niveau augmente le nombre maximum de visiteurs\r\nde 50, la capacité d'entrepôt du pub de 400 pintes\r\net les coûts d'entretien de $ 3 par heure";

                pub_upgrades[2].pubupgrade_name = "Système de protection";
                pub_upgrades[2].info = "Chaque niveau réduit les chances de succès des agents\r\nennemis de 10 %, augmente le prix de leurs actions de\r\n20 % et augmente les coûts d'entretien de $ 1 par heure";

                pub_upgrades[3].pubupgrade_name = "Entourage";
                pub_upgrades[3].info = "Chaque niveau augmente la popularité minimale du pub\r\nde 10 % et les coûts d'entretien de $ 1 par heure";

                kettles[0].kettle_name = "Cuve de brasserie petite";
                kettles[1].kettle_name = "Cuve de brasserie moyenne";
                kettles[2].kettle_name = "Cuve de brasserie grand";
                kettles[3].kettle_name = "Cuve de brasserie énorme";
            }
            else if (_spanish)
            {
                skills[0].skill_name = "Ajuste preciso del equipo";
                skills[0].info = "En el modo de cocción manual:\r\nCada nivel aumenta la velocidad de retorno de las\r\nflechas de los reguladores a la zona verde en un 9 %\r\n\r\nAl omitir el modo de cocción manual:\r\nCada nivel aumenta la posibilidad\r\nde elaborar cerveza de alta calidad";

                skills[1].skill_name = "Sistema de control térmico";
                skills[1].info = "En el modo de cocción manual:\r\nCada nivel reduce la velocidad de desviación de las\r\nflechas de los reguladores de la zona verde en un 9 %\r\n\r\nAl omitir el modo de cocción manual:\r\nCada nivel aumenta la posibilidad\r\nde elaborar cerveza de alta calidad";

                skills[2].skill_name = "Filtros";
                skills[2].info = "En el modo de cocción manual:\r\nCada nivel aumenta el ancho de las zonas verdes\r\ny amarillas de los reguladores en un 10 %\r\n\r\nAl omitir el modo de cocción manual:\r\nCada nivel aumenta la posibilidad\r\nde elaborar cerveza de alta calidad";

                skills[3].skill_name = "Sistema de tratamiento de agua";
                skills[3].info = "Cada nivel aumenta la calidad final\r\nde la cerveza elaborada en un 2 %";

                pub_upgrades[0].pubupgrade_name = "Menú de aperitivos";
                pub_upgrades[0].info = "Cada nivel aumenta los ingresos en un 20 % y\r\nlos costos de mantenimiento en $ 3 por hora";

                pub_upgrades[1].pubupgrade_name = "Tamaño del pub";
                pub_upgrades[1].info = "Cada nivel aumenta el número máximo de visitantes\r\nen 50, la capacidad del almacén del pub en 400 pintas\r\ny el costo de mantenimiento en $ 3 por hora";

                pub_upgrades[2].pubupgrade_name = "Sistema de seguridad";
                pub_upgrades[2].info = "Cada nivel reduce la probabilidad de éxito de\r\nlas acciones de los agentes ajenos en un 10 %,\r\nel precio de sus actos aumenta en un 20 % y los\r\ncostos de mantenimiento aumentan en $ 1 por hora";

                pub_upgrades[3].pubupgrade_name = "Comitiva";
                pub_upgrades[3].info = "Cada nivel aumenta la popularidad mínima del pub en\r\nun 10 %, y los costos de mantenimiento en $ 1 por hora";

                kettles[0].kettle_name = "Caldera pequeña";
                kettles[1].kettle_name = "Caldera media";
                kettles[2].kettle_name = "Caldera grande";
                kettles[3].kettle_name = "Enorme caldera";
            }

            // Sprites and starting levels are set outside the language chain. current_level is set
            // explicitly to 0 instead of relying on the prefab value.
            skills[0].skillSprite = skillicons[0];
            skills[0].current_level = 0;

            skills[1].skillSprite = skillicons[1];
            skills[1].current_level = 0;

            skills[2].skillSprite = skillicons[2];
            skills[2].current_level = 0;

            skills[3].skillSprite = skillicons[3];
            skills[3].current_level = 0;

            // Pub upgrades also start at level 0, with icons indexed in step from pubupicons.
            pub_upgrades[0].pubupgradeSprite = pubupicons[0];
            pub_upgrades[0].current_level = 0;
            // Upgrade prices are 2000, 2000, 1500 and 1000 for slots 0 to 3.
            pub_upgrades[0].price = 2000;

            pub_upgrades[1].pubupgradeSprite = pubupicons[1];
            pub_upgrades[1].current_level = 0;
            pub_upgrades[1].price = 2000;

            pub_upgrades[2].pubupgradeSprite = pubupicons[2];
            pub_upgrades[2].current_level = 0;
            pub_upgrades[2].price = 1500;

            pub_upgrades[3].pubupgradeSprite = pubupicons[3];
            pub_upgrades[3].current_level = 0;
            pub_upgrades[3].price = 1000;

            // Kettle price and capacity both rise with index: 1000 for 40 pints, 2000 for 160,
            // 3500 for 400 and 5000 for 1000. Per unit of price the largest gives the most
            // capacity: 1000 / 5000 = 0.2 pints per unit, against 40 / 1000 = 0.04 for the
            // smallest.
            kettles[0].kettle_price = 1000;
            kettles[0].kettleSprite = kettleicons[0];
			kettles[0].kettle_pints = 40;
			// impurity starts at 0 for all four kettles.
			kettles[0].impurity = 0;

            kettles[1].kettle_price = 2000;
            kettles[1].kettleSprite = kettleicons[1];
			kettles[1].kettle_pints = 160;
			kettles[1].impurity = 0;

            kettles[2].kettle_price = 3500;
			kettles[2].kettleSprite = kettleicons[2];
			kettles[2].kettle_pints = 400;
			kettles[2].impurity = 0;

            kettles[3].kettle_price = 5000;
            kettles[3].kettleSprite = kettleicons[3];
            kettles[3].kettle_pints = 1000;
            kettles[3].impurity = 0;

			// zakaz_x and zakaz_y are filled as fifteen paired floats for indexes 0 to 14, and
			// each index's x and y belong together. Both arrays need at least fifteen entries.
			// Nothing else in this method reads them.
			zakaz_x[0] = 59.6f;
            zakaz_y[0] = 0f;

			zakaz_x[1] = 61.5f;
            zakaz_y[1] = 4.9f;

			zakaz_x[2] = 58.5f;
            zakaz_y[2] = -7.2f;

			zakaz_x[3] = 48.1f;
            zakaz_y[3] = 0.8f;

			zakaz_x[4] = 53.5f;
            zakaz_y[4] = 1.4f;
			
			zakaz_x[5] = 52.7f;
            zakaz_y[5] = -0.4f;

            zakaz_x[6] = 55.8f;
            zakaz_y[6] = -4f;

            zakaz_x[7] = 48.2f;
            zakaz_y[7] = -3.9f;

			zakaz_x[8] = 45.7f;
            zakaz_y[8] = -4.6f;

			zakaz_x[9] = 41f;
            zakaz_y[9] = -3.8f;

			zakaz_x[10] = 47.6f;
            zakaz_y[10] = -1.9f;

			zakaz_x[11] = 39f;
            zakaz_y[11] = -1f;

			zakaz_x[12] = 42f;
            zakaz_y[12] = 1.4f;

			zakaz_x[13] = 40.6f;
            zakaz_y[13] = 2.2f;

			zakaz_x[14] = 50.6f;
            zakaz_y[14] = -0.4f;

            // This fourth language chain names the fifteen districts, indexes 0 to 14, in every
            // branch.
            if (_russian)
            {
                districts[0].district_name = "Большие Бодуны";
                districts[1].district_name = "Наливайкино";
                districts[2].district_name = "Синёво";
                districts[3].district_name = "Похмелкино";
                districts[4].district_name = "Курортный";
                districts[5].district_name = "Восточный";
                districts[6].district_name = "Солнечный";
                districts[7].district_name = "Южный";
                districts[8].district_name = "Спортивный";
                districts[9].district_name = "Западный";
                districts[10].district_name = "Заречный";
                districts[11].district_name = "Железнодорожный";
                districts[12].district_name = "Академический";
                districts[13].district_name = "Портовый";
                districts[14].district_name = "Центральный";
            }
            else if (_english)
            {
                districts[0].district_name = "Big Mugs";
                districts[1].district_name = "Hangover Shore";
                districts[2].district_name = "Drunkville";
                districts[3].district_name = "Boozytown";
                districts[4].district_name = "Golden Beach";
                districts[5].district_name = "Eastdale";
                districts[6].district_name = "Sunnyside";
                districts[7].district_name = "Southwood";
                districts[8].district_name = "Stadium Hill";
                districts[9].district_name = "Westdale";
                districts[10].district_name = "Riverfield";
                districts[11].district_name = "Stationtown";
                districts[12].district_name = "Academia Park";
                districts[13].district_name = "Port Region";
                districts[14].district_name = "Central Gardens";
            }
            else if (_german)
            {
                districts[0].district_name = "Großebecherburg";
                districts[1].district_name = "Katerstadt";
                districts[2].district_name = "Betrunkenhausen";
                districts[3].district_name = "Besoffenstedt";
                districts[4].district_name = "Goldener Strand";
                districts[5].district_name = "Ostenfeld";
                districts[6].district_name = "Sonnigberg";
                districts[7].district_name = "Südwald";
                districts[8].district_name = "Stadionhügel";
                districts[9].district_name = "Westenfeld";
                districts[10].district_name = "Raschflußland";
                districts[11].district_name = "Bahnhofweiler";
                districts[12].district_name = "Akademie Park";
                districts[13].district_name = "Hafendorf";
                districts[14].district_name = "Zentrale Gärten";
            }
            else if (_french)
            {
                districts[0].district_name = "Hameau-Grandes-Chopes";
                districts[1].district_name = "Gueuleville";
                districts[2].district_name = "Contrée-Ivre";
                districts[3].district_name = "Village-Soûl";
                districts[4].district_name = "Plage Dorée";
                districts[5].district_name = "Vallée-de-L'Est";
                districts[6].district_name = "Côté-Solaire";
                districts[7].district_name = "Sud-Bois";
                districts[8].district_name = "Stade-de-la-Colline";
                districts[9].district_name = "Vallée-de-L'Ouest";
                districts[10].district_name = "Champ-Rivière";
                districts[11].district_name = "Village-de-la-Gare";
                districts[12].district_name = "Parc Académique";
                districts[13].district_name = "Zone Portuaire";
                districts[14].district_name = "Centrale Jardins";
            }
			else if (_spanish)
            {
                districts[0].district_name = "Tazas Grandes";
                districts[1].district_name = "Orilla de la Resaca";
                districts[2].district_name = "Aldea Borracho";
                districts[3].district_name = "Poblado Ebrio";
                districts[4].district_name = "Playa de Oro";
                districts[5].district_name = "Valle del Este";
                districts[6].district_name = "Parte Solar";
                districts[7].district_name = "Bosque Del Sur";
                districts[8].district_name = "Colina Estadio";
                districts[9].district_name = "Valle del Oeste";
                districts[10].district_name = "Campo del Rio";
                districts[11].district_name = "Villa Estación";
                districts[12].district_name = "Parque Academia";
                districts[13].district_name = "Área Portuaria";
                districts[14].district_name = "Jardines Centrales";
            }


            // District costs and visitor ranges are set outside the language chain. pub_cost runs
            // from 4000 for districts 0 and 1 up to 8000 for district 14.
            districts[0].pub_cost = 4000;
            // Each *_num field is a [low, high] pair for one visitor type, twelve pairs per
            // district, and low is never above high. A 0 to 0 pair, as for vip_num here, gives
            // that type no range in this district.
            districts[0].student_num[0] = 5;
			districts[0].student_num[1] = 10; 
			districts[0].hipster_num[0] = 0; 
			districts[0].hipster_num[1] = 0; 
			districts[0].clubber_num[0] = 20; 
			districts[0].clubber_num[1] = 30; 
			districts[0].worker_num[0] = 30; 
			districts[0].worker_num[1] = 50; 
			districts[0].woman_num[0] = 10; 
			districts[0].woman_num[1] = 20; 
			districts[0].alcoholic_num[0] = 20; 
			districts[0].alcoholic_num[1] = 40; 
			districts[0].fan_num[0] = 5;
			districts[0].fan_num[1] = 10;
			districts[0].vip_num[0] = 0; 
			districts[0].vip_num[1] = 0; 
			districts[0].haimyn_num[0] = 0; 
			districts[0].haimyn_num[1] = 0; 
			districts[0].spilburg_num[0] = 0; 
			districts[0].spilburg_num[1] = 0; 
			districts[0].mayland_num[0] = 0; 
			districts[0].mayland_num[1] = 0; 
			districts[0].officer_num[0] = 0; 
			districts[0].officer_num[1] = 0;

            // District 1 repeats district 0 value for value. District 2 differs only by the _plant
            // flag and a cost of 4500.
            districts[1].pub_cost = 4000;
            districts[1].student_num[0] = 5;
            districts[1].student_num[1] = 10;
            districts[1].hipster_num[0] = 0;
            districts[1].hipster_num[1] = 0;
            districts[1].clubber_num[0] = 20;
            districts[1].clubber_num[1] = 30;
            districts[1].worker_num[0] = 30;
            districts[1].worker_num[1] = 50;
            districts[1].woman_num[0] = 10;
            districts[1].woman_num[1] = 20;
            districts[1].alcoholic_num[0] = 20;
            districts[1].alcoholic_num[1] = 40;
            districts[1].fan_num[0] = 5;
            districts[1].fan_num[1] = 10;
            districts[1].vip_num[0] = 0;
            districts[1].vip_num[1] = 0;
            districts[1].haimyn_num[0] = 0;
            districts[1].haimyn_num[1] = 0;
            districts[1].spilburg_num[0] = 0;
            districts[1].spilburg_num[1] = 0;
            districts[1].mayland_num[0] = 0;
            districts[1].mayland_num[1] = 0;
            districts[1].officer_num[0] = 0;
            districts[1].officer_num[1] = 0;

            districts[2].pub_cost = 4500;
			// Boolean feature flags are only ever set to true here. A district with no assignment
			// keeps the prefab value for each flag. Districts 5, 7, 10, 11 and 13 each get two
			// flags.
			districts[2]._plant = true;
			districts[2].student_num[0] = 5;
			districts[2].student_num[1] = 10; 
			districts[2].hipster_num[0] = 0; 
			districts[2].hipster_num[1] = 0; 
			districts[2].clubber_num[0] = 20; 
			districts[2].clubber_num[1] = 30; 
			districts[2].worker_num[0] = 30; 
			districts[2].worker_num[1] = 50; 
			districts[2].woman_num[0] = 10; 
			districts[2].woman_num[1] = 20; 
			districts[2].alcoholic_num[0] = 20; 
			districts[2].alcoholic_num[1] = 40; 
			districts[2].fan_num[0] = 5;
			districts[2].fan_num[1] = 10;
			districts[2].vip_num[0] = 0; 
			districts[2].vip_num[1] = 0; 
			districts[2].haimyn_num[0] = 0; 
			districts[2].haimyn_num[1] = 0; 
			districts[2].spilburg_num[0] = 0; 
			districts[2].spilburg_num[1] = 0; 
			districts[2].mayland_num[0] = 0; 
			districts[2].mayland_num[1] = 0; 
			districts[2].officer_num[0] = 0; 
			districts[2].officer_num[1] = 0;

            districts[3].pub_cost = 4500;
			// District 3 has the same populations as districts 0 to 2 and differs only by _resort
			// and its cost of 4500.
			districts[3]._resort = true;
			districts[3].student_num[0] = 5;
			districts[3].student_num[1] = 10; 
			districts[3].hipster_num[0] = 0; 
			districts[3].hipster_num[1] = 0; 
			districts[3].clubber_num[0] = 20; 
			districts[3].clubber_num[1] = 30; 
			districts[3].worker_num[0] = 30; 
			districts[3].worker_num[1] = 50; 
			districts[3].woman_num[0] = 10; 
			districts[3].woman_num[1] = 20; 
			districts[3].alcoholic_num[0] = 20; 
			districts[3].alcoholic_num[1] = 40; 
			districts[3].fan_num[0] = 5;
			districts[3].fan_num[1] = 10;
			districts[3].vip_num[0] = 0; 
			districts[3].vip_num[1] = 0; 
			districts[3].haimyn_num[0] = 0; 
			districts[3].haimyn_num[1] = 0; 
			districts[3].spilburg_num[0] = 0; 
			districts[3].spilburg_num[1] = 0; 
			districts[3].mayland_num[0] = 0; 
			districts[3].mayland_num[1] = 0; 
			districts[3].officer_num[0] = 0; 
			districts[3].officer_num[1] = 0;

            // District 4 has no worker or alcoholic range, and it is the only district besides 12
            // and 14 with non-zero haimyn, spilburg and mayland ranges. Its woman range is 100 to
            // 150.
            districts[4].pub_cost = 6500;
			districts[4]._resort = true;
			districts[4].student_num[0] = 10;
			districts[4].student_num[1] = 30; 
			districts[4].hipster_num[0] = 50; 
			districts[4].hipster_num[1] = 100; 
			districts[4].clubber_num[0] = 50; 
			districts[4].clubber_num[1] = 100; 
			districts[4].worker_num[0] = 0; 
			districts[4].worker_num[1] = 0; 
			districts[4].woman_num[0] = 100; 
			districts[4].woman_num[1] = 150; 
			districts[4].alcoholic_num[0] = 0; 
			districts[4].alcoholic_num[1] = 0; 
			districts[4].fan_num[0] = 30;
			districts[4].fan_num[1] = 50;
			districts[4].vip_num[0] = 10; 
			districts[4].vip_num[1] = 30; 
			districts[4].haimyn_num[0] = 10; 
			districts[4].haimyn_num[1] = 30; 
			districts[4].spilburg_num[0] = 10; 
			districts[4].spilburg_num[1] = 30; 
			districts[4].mayland_num[0] = 10; 
			districts[4].mayland_num[1] = 30; 
			districts[4].officer_num[0] = 30; 
			districts[4].officer_num[1] = 50;

            // Districts 5 to 9 share most of their visitor ranges, for example woman 100 to 150
            // and officer 50 to 100. They differ in flags, cost and whether alcoholic is 10 to 30
            // or zero.
            districts[5].pub_cost = 6000;
			districts[5]._institute = true;
			districts[5]._mall = true;
			districts[5].student_num[0] = 10;
			districts[5].student_num[1] = 30; 
			districts[5].hipster_num[0] = 10; 
			districts[5].hipster_num[1] = 30; 
			districts[5].clubber_num[0] = 30; 
			districts[5].clubber_num[1] = 50; 
			districts[5].worker_num[0] = 0; 
			districts[5].worker_num[1] = 0; 
			districts[5].woman_num[0] = 100; 
			districts[5].woman_num[1] = 150; 
			districts[5].alcoholic_num[0] = 10; 
			districts[5].alcoholic_num[1] = 30; 
			districts[5].fan_num[0] = 30;
			districts[5].fan_num[1] = 50;
			districts[5].vip_num[0] = 5; 
			districts[5].vip_num[1] = 10; 
			districts[5].haimyn_num[0] = 0; 
			districts[5].haimyn_num[1] = 0; 
			districts[5].spilburg_num[0] = 0; 
			districts[5].spilburg_num[1] = 0; 
			districts[5].mayland_num[0] = 0; 
			districts[5].mayland_num[1] = 0; 
			districts[5].officer_num[0] = 50; 
			districts[5].officer_num[1] = 100;

            // District 6 repeats district 5's populations but sets _business instead of _institute
            // and _mall, and costs 500 less.
            districts[6].pub_cost = 5500;
			districts[6]._business = true;
			districts[6].student_num[0] = 10;
			districts[6].student_num[1] = 30; 
			districts[6].hipster_num[0] = 10; 
			districts[6].hipster_num[1] = 30; 
			districts[6].clubber_num[0] = 30; 
			districts[6].clubber_num[1] = 50; 
			districts[6].worker_num[0] = 0; 
			districts[6].worker_num[1] = 0; 
			districts[6].woman_num[0] = 100; 
			districts[6].woman_num[1] = 150; 
			districts[6].alcoholic_num[0] = 10; 
			districts[6].alcoholic_num[1] = 30; 
			districts[6].fan_num[0] = 30;
			districts[6].fan_num[1] = 50;
			districts[6].vip_num[0] = 5; 
			districts[6].vip_num[1] = 10; 
			districts[6].haimyn_num[0] = 0; 
			districts[6].haimyn_num[1] = 0; 
			districts[6].spilburg_num[0] = 0; 
			districts[6].spilburg_num[1] = 0; 
			districts[6].mayland_num[0] = 0; 
			districts[6].mayland_num[1] = 0; 
			districts[6].officer_num[0] = 50; 
			districts[6].officer_num[1] = 100;

            // District 7 has zero alcoholic range, unlike district 5. Its flags are _air and
            // _mall.
            districts[7].pub_cost = 6000;
			districts[7]._air = true;
			districts[7]._mall = true;
			districts[7].student_num[0] = 10;
			districts[7].student_num[1] = 30; 
			districts[7].hipster_num[0] = 10; 
			districts[7].hipster_num[1] = 30; 
			districts[7].clubber_num[0] = 30; 
			districts[7].clubber_num[1] = 50; 
			districts[7].worker_num[0] = 0; 
			districts[7].worker_num[1] = 0; 
			districts[7].woman_num[0] = 100; 
			districts[7].woman_num[1] = 150; 
			districts[7].alcoholic_num[0] = 0; 
			districts[7].alcoholic_num[1] = 0; 
			districts[7].fan_num[0] = 30;
			districts[7].fan_num[1] = 50;
			districts[7].vip_num[0] = 5; 
			districts[7].vip_num[1] = 10; 
			districts[7].haimyn_num[0] = 0; 
			districts[7].haimyn_num[1] = 0; 
			districts[7].spilburg_num[0] = 0; 
			districts[7].spilburg_num[1] = 0; 
			districts[7].mayland_num[0] = 0; 
			districts[7].mayland_num[1] = 0; 
			districts[7].officer_num[0] = 50; 
			districts[7].officer_num[1] = 100;

            // District 8 has the same populations as district 7, with only _sport set and a cost
            // of 5500.
            districts[8].pub_cost = 5500;
			districts[8]._sport = true;
			districts[8].student_num[0] = 10;
			districts[8].student_num[1] = 30; 
			districts[8].hipster_num[0] = 10; 
			districts[8].hipster_num[1] = 30; 
			districts[8].clubber_num[0] = 30; 
			districts[8].clubber_num[1] = 50; 
			districts[8].worker_num[0] = 0; 
			districts[8].worker_num[1] = 0; 
			districts[8].woman_num[0] = 100; 
			districts[8].woman_num[1] = 150; 
			districts[8].alcoholic_num[0] = 0; 
			districts[8].alcoholic_num[1] = 0; 
			districts[8].fan_num[0] = 30;
			districts[8].fan_num[1] = 50;
			districts[8].vip_num[0] = 5; 
			districts[8].vip_num[1] = 10; 
			districts[8].haimyn_num[0] = 0; 
			districts[8].haimyn_num[1] = 0; 
			districts[8].spilburg_num[0] = 0; 
			districts[8].spilburg_num[1] = 0; 
			districts[8].mayland_num[0] = 0; 
			districts[8].mayland_num[1] = 0; 
			districts[8].officer_num[0] = 50; 
			districts[8].officer_num[1] = 100;

            // District 9 has district 5's populations with only _mall set, at the lower cost of
            // 5000.
            districts[9].pub_cost = 5000;
			districts[9]._mall = true;
			districts[9].student_num[0] = 10;
			districts[9].student_num[1] = 30; 
			districts[9].hipster_num[0] = 10; 
			districts[9].hipster_num[1] = 30; 
			districts[9].clubber_num[0] = 30; 
			districts[9].clubber_num[1] = 50; 
			districts[9].worker_num[0] = 0; 
			districts[9].worker_num[1] = 0; 
			districts[9].woman_num[0] = 100; 
			districts[9].woman_num[1] = 150; 
			districts[9].alcoholic_num[0] = 10; 
			districts[9].alcoholic_num[1] = 30; 
			districts[9].fan_num[0] = 30;
			districts[9].fan_num[1] = 50;
			districts[9].vip_num[0] = 5; 
			districts[9].vip_num[1] = 10; 
			districts[9].haimyn_num[0] = 0; 
			districts[9].haimyn_num[1] = 0; 
			districts[9].spilburg_num[0] = 0; 
			districts[9].spilburg_num[1] = 0; 
			districts[9].mayland_num[0] = 0; 
			districts[9].mayland_num[1] = 0; 
			districts[9].officer_num[0] = 50; 
			districts[9].officer_num[1] = 100;

            // District 10 has zero pairs for eight of the twelve types. Only worker, woman,
            // alcoholic and officer are non-zero.
            districts[10].pub_cost = 5500;
			districts[10]._plant = true;
			districts[10]._electro = true;
			districts[10].student_num[0] = 0;
			districts[10].student_num[1] = 0; 
			districts[10].hipster_num[0] = 0; 
			districts[10].hipster_num[1] = 0; 
			districts[10].clubber_num[0] = 0; 
			districts[10].clubber_num[1] = 0; 
			districts[10].worker_num[0] = 10; 
			districts[10].worker_num[1] = 30; 
			districts[10].woman_num[0] = 20; 
			districts[10].woman_num[1] = 40; 
			districts[10].alcoholic_num[0] = 5; 
			districts[10].alcoholic_num[1] = 10; 
			districts[10].fan_num[0] = 0;
			districts[10].fan_num[1] = 0;
			districts[10].vip_num[0] = 0; 
			districts[10].vip_num[1] = 0; 
			districts[10].haimyn_num[0] = 0; 
			districts[10].haimyn_num[1] = 0; 
			districts[10].spilburg_num[0] = 0; 
			districts[10].spilburg_num[1] = 0; 
			districts[10].mayland_num[0] = 0; 
			districts[10].mayland_num[1] = 0; 
			districts[10].officer_num[0] = 30; 
			districts[10].officer_num[1] = 50;

            // District 11 spreads moderate ranges over most types, for example fan 20 to 40 and
            // clubber 20 to 40. It sets two flags.
            districts[11].pub_cost = 6000;
			districts[11]._vokzal = true;
			districts[11]._business = true;
			districts[11].student_num[0] = 10;
			districts[11].student_num[1] = 30; 
			districts[11].hipster_num[0] = 5; 
			districts[11].hipster_num[1] = 10; 
			districts[11].clubber_num[0] = 20; 
			districts[11].clubber_num[1] = 40; 
			districts[11].worker_num[0] = 10; 
			districts[11].worker_num[1] = 30; 
			districts[11].woman_num[0] = 30; 
			districts[11].woman_num[1] = 50; 
			districts[11].alcoholic_num[0] = 10; 
			districts[11].alcoholic_num[1] = 20; 
			districts[11].fan_num[0] = 20;
			districts[11].fan_num[1] = 40;
			districts[11].vip_num[0] = 0; 
			districts[11].vip_num[1] = 0; 
			districts[11].haimyn_num[0] = 0; 
			districts[11].haimyn_num[1] = 0; 
			districts[11].spilburg_num[0] = 0; 
			districts[11].spilburg_num[1] = 0; 
			districts[11].mayland_num[0] = 0; 
			districts[11].mayland_num[1] = 0; 
			districts[11].officer_num[0] = 30; 
			districts[11].officer_num[1] = 50;

            // District 12 has no student range but large hipster and clubber ranges of 50 to 100,
            // and its officer range is 50 to 100.
            districts[12].pub_cost = 5500;
			districts[12]._univer = true;
			districts[12].student_num[0] = 0;
			districts[12].student_num[1] = 0; 
			districts[12].hipster_num[0] = 50; 
			districts[12].hipster_num[1] = 100; 
			districts[12].clubber_num[0] = 50; 
			districts[12].clubber_num[1] = 100; 
			districts[12].worker_num[0] = 5; 
			districts[12].worker_num[1] = 10; 
			districts[12].woman_num[0] = 50; 
			districts[12].woman_num[1] = 100; 
			districts[12].alcoholic_num[0] = 10; 
			districts[12].alcoholic_num[1] = 20; 
			districts[12].fan_num[0] = 30;
			districts[12].fan_num[1] = 50;
			districts[12].vip_num[0] = 5; 
			districts[12].vip_num[1] = 10; 
			districts[12].haimyn_num[0] = 10; 
			districts[12].haimyn_num[1] = 30; 
			districts[12].spilburg_num[0] = 10; 
			districts[12].spilburg_num[1] = 30; 
			districts[12].mayland_num[0] = 10; 
			districts[12].mayland_num[1] = 30; 
			districts[12].officer_num[0] = 50; 
			districts[12].officer_num[1] = 100;

            // District 13 sets _port and _plant, has no student or hipster range, and has worker
            // 30 to 50.
            districts[13].pub_cost = 5500;
			districts[13]._port = true;
			districts[13]._plant = true;
			districts[13].student_num[0] = 0;
			districts[13].student_num[1] = 0; 
			districts[13].hipster_num[0] = 0; 
			districts[13].hipster_num[1] = 0; 
			districts[13].clubber_num[0] = 10; 
			districts[13].clubber_num[1] = 30; 
			districts[13].worker_num[0] = 30; 
			districts[13].worker_num[1] = 50; 
			districts[13].woman_num[0] = 10; 
			districts[13].woman_num[1] = 20; 
			districts[13].alcoholic_num[0] = 10; 
			districts[13].alcoholic_num[1] = 30; 
			districts[13].fan_num[0] = 10;
			districts[13].fan_num[1] = 30;
			districts[13].vip_num[0] = 0; 
			districts[13].vip_num[1] = 0; 
			districts[13].haimyn_num[0] = 0; 
			districts[13].haimyn_num[1] = 0; 
			districts[13].spilburg_num[0] = 0; 
			districts[13].spilburg_num[1] = 0; 
			districts[13].mayland_num[0] = 0; 
			districts[13].mayland_num[1] = 0; 
			districts[13].officer_num[0] = 10; 
			districts[13].officer_num[1] = 30;

            // District 14 is the most expensive, at 8000, and has the largest upper bounds, such
            // as 150 for woman and officer.
            districts[14].pub_cost = 8000;
			districts[14]._museum = true;
			districts[14].student_num[0] = 30;
			districts[14].student_num[1] = 50; 
			districts[14].hipster_num[0] = 30; 
			districts[14].hipster_num[1] = 50; 
			districts[14].clubber_num[0] = 50; 
			districts[14].clubber_num[1] = 100; 
			districts[14].worker_num[0] = 0; 
			districts[14].worker_num[1] = 0; 
			districts[14].woman_num[0] = 100; 
			districts[14].woman_num[1] = 150; 
			districts[14].alcoholic_num[0] = 0; 
			districts[14].alcoholic_num[1] = 0; 
			districts[14].fan_num[0] = 10;
			districts[14].fan_num[1] = 30;
			districts[14].vip_num[0] = 30; 
			districts[14].vip_num[1] = 50; 
			districts[14].haimyn_num[0] = 50; 
			districts[14].haimyn_num[1] = 100; 
			districts[14].spilburg_num[0] = 50; 
			districts[14].spilburg_num[1] = 100; 
			districts[14].mayland_num[0] = 50; 
			districts[14].mayland_num[1] = 100; 
			districts[14].officer_num[0] = 100; 
			districts[14].officer_num[1] = 150;

            // Client groups are configured per district, but every district receives the same
            // twelve definitions; only the owning district differs. This loop must come after
            // categories and colours are filled because it copies references to them into each
            // group.
            foreach (District dist in districts)
            {
                // This fifth language chain sits inside the loop, so it is tested once per
                // district. Every district's groups get the same names.
                if (_russian)
                {
					dist.clientgroups[0].group_name = "Студенты";
					dist.clientgroups[1].group_name = "Хипстеры";
					dist.clientgroups[2].group_name = "Тусовщики";
					dist.clientgroups[3].group_name = "Любители легкого алкоголя";
					dist.clientgroups[4].group_name = "Работяги";
					dist.clientgroups[5].group_name = "Офисные работники";
					dist.clientgroups[6].group_name = "Болельщики";
					dist.clientgroups[7].group_name = "VIP";
					dist.clientgroups[8].group_name = "Алкоголики";
					dist.clientgroups[9].group_name = "Туристы из Европы";
					dist.clientgroups[10].group_name = "Туристы из Америки";
					dist.clientgroups[11].group_name = "Туристы из Азии";
                }
                else if (_english)
                {
					dist.clientgroups[0].group_name = "Students";
					dist.clientgroups[1].group_name = "Hipsters";
					dist.clientgroups[2].group_name = "Partiers";
					dist.clientgroups[3].group_name = "Light drinks lovers";
					dist.clientgroups[4].group_name = "Industry workers";
					dist.clientgroups[5].group_name = "Office workers";
					dist.clientgroups[6].group_name = "Fans";
					dist.clientgroups[7].group_name = "VIP";
					dist.clientgroups[8].group_name = "Tipplers";
					dist.clientgroups[9].group_name = "Tourists from Europe";
					dist.clientgroups[10].group_name = "Tourists from America";
					dist.clientgroups[11].group_name = "Tourists from Asia";
                }
                else if (_german)
                {
					dist.clientgroups[0].group_name = "Studenten";
					dist.clientgroups[1].group_name = "Hipster";
					dist.clientgroups[2].group_name = "Partygänger";
					dist.clientgroups[3].group_name = "Leichte Getränke Liebhaber";
					dist.clientgroups[4].group_name = "Industriearbeiter";
					dist.clientgroups[5].group_name = "Büroangestellter";
					dist.clientgroups[6].group_name = "Fans";
					dist.clientgroups[7].group_name = "VIP";
					dist.clientgroups[8].group_name = "Saeufer";
					dist.clientgroups[9].group_name = "Touristen aus Europa";
					dist.clientgroups[10].group_name = "Touristen aus Amerika";
					dist.clientgroups[11].group_name = "Touristen aus Asien";
                }
                else if (_french)
                {
					dist.clientgroups[0].group_name = "Étudiantes";
					dist.clientgroups[1].group_name = "Hipsters";
					dist.clientgroups[2].group_name = "Fêtards";
					dist.clientgroups[3].group_name = "Amateurs de boissons légères";
					dist.clientgroups[4].group_name = "Travailleurs de l'industrie";
					dist.clientgroups[5].group_name = "Travailleurs de bureau";
					dist.clientgroups[6].group_name = "Fans";
					dist.clientgroups[7].group_name = "VIP";
					dist.clientgroups[8].group_name = "Alcooliques";
					dist.clientgroups[9].group_name = "Touristes d'Europe";
					dist.clientgroups[10].group_name = "Touristes d'Amérique";
					dist.clientgroups[11].group_name = "Touristes d'Asie";
                }
                else if (_spanish)
                {
					dist.clientgroups[0].group_name = "Estudiantado";
					dist.clientgroups[1].group_name = "Hipsters";
					dist.clientgroups[2].group_name = "Juerguistas";
					dist.clientgroups[3].group_name = "Amantes de las bebidas ligeras";
					dist.clientgroups[4].group_name = "Trabajadores industrial";
					dist.clientgroups[5].group_name = "Trabajadores de oficina";
					dist.clientgroups[6].group_name = "Afición";
					dist.clientgroups[7].group_name = "VIP";
					dist.clientgroups[8].group_name = "Bebedores";
					dist.clientgroups[9].group_name = "Turistas de Europa";
					dist.clientgroups[10].group_name = "Turistas de América";
					dist.clientgroups[11].group_name = "Turistas de Asia";
                }

                // Each group definition has a sprite, a list of accepted categories, and six [low,
                // high] pairs: two ranges each for alcohol, sweetness and creativity. When the _1
                // and _2 ranges are equal, the group has one continuous range. Where they differ
                // (groups 9 and 10), they form two bands at opposite ends of the scale.
                dist.clientgroups[0].groupSprite = clienticons[0];
				// group_category is cleared before it is filled, so the list holds exactly the
				// categories added here, whatever the prefab carried.
				dist.clientgroups[0].group_category.Clear ();
				dist.clientgroups[0].group_category.Add(categories[0]);
				// Group 0 accepts only category 0. Its alcohol and sweetness ranges of 0 to 65
				// give the markers {-1, 0} in the loop below, and creativity 0 to 100 gives {-1,
				// 0, 1}.
				dist.clientgroups[0].group_alcohol_1[0] = 0;
				dist.clientgroups[0].group_alcohol_1[1] = 65;
				dist.clientgroups[0].group_alcohol_2[0] = 0;
				dist.clientgroups[0].group_alcohol_2[1] = 65;
				dist.clientgroups[0].group_sweetness_1[0] = 0;
				dist.clientgroups[0].group_sweetness_1[1] = 65;
				dist.clientgroups[0].group_sweetness_2[0] = 0;
				dist.clientgroups[0].group_sweetness_2[1] = 65;
				dist.clientgroups[0].group_creativity_1[0] = 0;
				dist.clientgroups[0].group_creativity_1[1] = 100;
				dist.clientgroups[0].group_creativity_2[0] = 0;
				dist.clientgroups[0].group_creativity_2[1] = 100;

                // Group 1 accepts categories 1 and 2. Creativity 66 to 100 passes only the last
                // marker test, so prefs_crea becomes {1}, while its full-width alcohol and
                // sweetness give all three markers.
                dist.clientgroups[1].groupSprite = clienticons[1];
				dist.clientgroups[1].group_category.Clear ();
				dist.clientgroups[1].group_category.Add(categories[1]);
				dist.clientgroups[1].group_category.Add(categories[2]);
				dist.clientgroups[1].group_alcohol_1[0] = 0;
				dist.clientgroups[1].group_alcohol_1[1] = 100;
				dist.clientgroups[1].group_alcohol_2[0] = 0;
				dist.clientgroups[1].group_alcohol_2[1] = 100;
				dist.clientgroups[1].group_sweetness_1[0] = 0;
				dist.clientgroups[1].group_sweetness_1[1] = 100;
				dist.clientgroups[1].group_sweetness_2[0] = 0;
				dist.clientgroups[1].group_sweetness_2[1] = 100;
				dist.clientgroups[1].group_creativity_1[0] = 66;
				dist.clientgroups[1].group_creativity_1[1] = 100;
				dist.clientgroups[1].group_creativity_2[0] = 66;
				dist.clientgroups[1].group_creativity_2[1] = 100;

                // Group 2 accepts all four categories, in index order. Its numeric ranges are the
                // same as group 0's, so it gets the same markers.
                dist.clientgroups[2].groupSprite = clienticons[2];
				dist.clientgroups[2].group_category.Clear ();
				dist.clientgroups[2].group_category.Add(categories[0]);
				dist.clientgroups[2].group_category.Add(categories[1]);
				dist.clientgroups[2].group_category.Add(categories[2]);
				dist.clientgroups[2].group_category.Add(categories[3]);
				dist.clientgroups[2].group_alcohol_1[0] = 0;
				dist.clientgroups[2].group_alcohol_1[1] = 65;
				dist.clientgroups[2].group_alcohol_2[0] = 0;
				dist.clientgroups[2].group_alcohol_2[1] = 65;
				dist.clientgroups[2].group_sweetness_1[0] = 0;
				dist.clientgroups[2].group_sweetness_1[1] = 65;
				dist.clientgroups[2].group_sweetness_2[0] = 0;
				dist.clientgroups[2].group_sweetness_2[1] = 65;
				dist.clientgroups[2].group_creativity_1[0] = 0;
				dist.clientgroups[2].group_creativity_1[1] = 100;
				dist.clientgroups[2].group_creativity_2[0] = 0;
				dist.clientgroups[2].group_creativity_2[1] = 100;

                // Group 3's alcohol range of 0 to 34 starts at 0 but does not pass 50, so
                // prefs_alco becomes just {-1}.
                dist.clientgroups[3].groupSprite = clienticons[3];
				dist.clientgroups[3].group_category.Clear ();
				dist.clientgroups[3].group_category.Add(categories[1]);
				dist.clientgroups[3].group_category.Add(categories[2]);
				dist.clientgroups[3].group_alcohol_1[0] = 0;
				dist.clientgroups[3].group_alcohol_1[1] = 34;
				dist.clientgroups[3].group_alcohol_2[0] = 0;
				dist.clientgroups[3].group_alcohol_2[1] = 34;
				dist.clientgroups[3].group_sweetness_1[0] = 0;
				dist.clientgroups[3].group_sweetness_1[1] = 65;
				dist.clientgroups[3].group_sweetness_2[0] = 0;
				dist.clientgroups[3].group_sweetness_2[1] = 65;
				dist.clientgroups[3].group_creativity_1[0] = 0;
				dist.clientgroups[3].group_creativity_1[1] = 100;
				dist.clientgroups[3].group_creativity_2[0] = 0;
				dist.clientgroups[3].group_creativity_2[1] = 100;

                // Group 4 has alcohol and sweetness of 35 to 100, giving {0, 1} for each, and
                // creativity of 0 to 34, giving only {-1}.
                dist.clientgroups[4].groupSprite = clienticons[4];
				dist.clientgroups[4].group_category.Clear ();
				dist.clientgroups[4].group_category.Add(categories[0]);
				dist.clientgroups[4].group_category.Add(categories[1]);
				dist.clientgroups[4].group_alcohol_1[0] = 35;
				dist.clientgroups[4].group_alcohol_1[1] = 100;
				dist.clientgroups[4].group_alcohol_2[0] = 35;
				dist.clientgroups[4].group_alcohol_2[1] = 100;
				dist.clientgroups[4].group_sweetness_1[0] = 35;
				dist.clientgroups[4].group_sweetness_1[1] = 100;
				dist.clientgroups[4].group_sweetness_2[0] = 35;
				dist.clientgroups[4].group_sweetness_2[1] = 100;
				dist.clientgroups[4].group_creativity_1[0] = 0;
				dist.clientgroups[4].group_creativity_1[1] = 34;
				dist.clientgroups[4].group_creativity_2[0] = 0;
				dist.clientgroups[4].group_creativity_2[1] = 34;

                // Group 5 has the same alcohol and sweetness as group 4 but full-width creativity,
                // so prefs_crea becomes {-1, 0, 1}. It accepts categories 1 and 2.
                dist.clientgroups[5].groupSprite = clienticons[5];
				dist.clientgroups[5].group_category.Clear ();
				dist.clientgroups[5].group_category.Add(categories[1]);
				dist.clientgroups[5].group_category.Add(categories[2]);
				dist.clientgroups[5].group_alcohol_1[0] = 35;
				dist.clientgroups[5].group_alcohol_1[1] = 100;
				dist.clientgroups[5].group_alcohol_2[0] = 35;
				dist.clientgroups[5].group_alcohol_2[1] = 100;
				dist.clientgroups[5].group_sweetness_1[0] = 35;
				dist.clientgroups[5].group_sweetness_1[1] = 100;
				dist.clientgroups[5].group_sweetness_2[0] = 35;
				dist.clientgroups[5].group_sweetness_2[1] = 100;
				dist.clientgroups[5].group_creativity_1[0] = 0;
				dist.clientgroups[5].group_creativity_1[1] = 100;
				dist.clientgroups[5].group_creativity_2[0] = 0;
				dist.clientgroups[5].group_creativity_2[1] = 100;

                // Group 6 combines full alcohol {-1, 0, 1}, sweetness 35 to 100 giving {0, 1}, and
                // creativity 0 to 65 giving {-1, 0}.
                dist.clientgroups[6].groupSprite = clienticons[6];
				dist.clientgroups[6].group_category.Clear ();
				dist.clientgroups[6].group_category.Add(categories[0]);
				dist.clientgroups[6].group_category.Add(categories[1]);
				dist.clientgroups[6].group_alcohol_1[0] = 0;
				dist.clientgroups[6].group_alcohol_1[1] = 100;
				dist.clientgroups[6].group_alcohol_2[0] = 0;
				dist.clientgroups[6].group_alcohol_2[1] = 100;
				dist.clientgroups[6].group_sweetness_1[0] = 35;
				dist.clientgroups[6].group_sweetness_1[1] = 100;
				dist.clientgroups[6].group_sweetness_2[0] = 35;
				dist.clientgroups[6].group_sweetness_2[1] = 100;
				dist.clientgroups[6].group_creativity_1[0] = 0;
				dist.clientgroups[6].group_creativity_1[1] = 65;
				dist.clientgroups[6].group_creativity_2[0] = 0;
				dist.clientgroups[6].group_creativity_2[1] = 65;

                // Group 7 accepts only categories 2 and 3. All its ranges are 0 to 100, so every
                // marker list gets all three values.
                dist.clientgroups[7].groupSprite = clienticons[7];
				dist.clientgroups[7].group_category.Clear ();
				dist.clientgroups[7].group_category.Add(categories[2]);
				dist.clientgroups[7].group_category.Add(categories[3]);
				dist.clientgroups[7].group_alcohol_1[0] = 0;
				dist.clientgroups[7].group_alcohol_1[1] = 100;
				dist.clientgroups[7].group_alcohol_2[0] = 0;
				dist.clientgroups[7].group_alcohol_2[1] = 100;
				dist.clientgroups[7].group_sweetness_1[0] = 0;
				dist.clientgroups[7].group_sweetness_1[1] = 100;
				dist.clientgroups[7].group_sweetness_2[0] = 0;
				dist.clientgroups[7].group_sweetness_2[1] = 100;
				dist.clientgroups[7].group_creativity_1[0] = 0;
				dist.clientgroups[7].group_creativity_1[1] = 100;
				dist.clientgroups[7].group_creativity_2[0] = 0;
				dist.clientgroups[7].group_creativity_2[1] = 100;

                // Group 8 accepts only category 0 and has full-width ranges, so it gets all three
                // markers for each trait.
                dist.clientgroups[8].groupSprite = clienticons[8];
				dist.clientgroups[8].group_category.Clear ();
				dist.clientgroups[8].group_category.Add(categories[0]);
				dist.clientgroups[8].group_alcohol_1[0] = 0;
				dist.clientgroups[8].group_alcohol_1[1] = 100;
				dist.clientgroups[8].group_alcohol_2[0] = 0;
				dist.clientgroups[8].group_alcohol_2[1] = 100;
				dist.clientgroups[8].group_sweetness_1[0] = 0;
				dist.clientgroups[8].group_sweetness_1[1] = 100;
				dist.clientgroups[8].group_sweetness_2[0] = 0;
				dist.clientgroups[8].group_sweetness_2[1] = 100;
				dist.clientgroups[8].group_creativity_1[0] = 0;
				dist.clientgroups[8].group_creativity_1[1] = 100;
				dist.clientgroups[8].group_creativity_2[0] = 0;
				dist.clientgroups[8].group_creativity_2[1] = 100;

                // Group 9 splits alcohol into 0 to 34 and 66 to 100. That gives -1 from the first
                // band and 1 from the second, but not 0, because the first band stops below 50.
                // Sweetness 35 to 100 gives {0, 1}, and creativity 0 to 65 gives {-1, 0}.
                dist.clientgroups[9].groupSprite = clienticons[9];
				dist.clientgroups[9].group_category.Clear ();
				dist.clientgroups[9].group_category.Add(categories[0]);
				dist.clientgroups[9].group_category.Add(categories[1]);
				dist.clientgroups[9].group_category.Add(categories[2]);
				dist.clientgroups[9].group_category.Add(categories[3]);
				dist.clientgroups[9].group_alcohol_1[0] = 0;
				dist.clientgroups[9].group_alcohol_1[1] = 34;
				dist.clientgroups[9].group_alcohol_2[0] = 66;
				dist.clientgroups[9].group_alcohol_2[1] = 100;
				dist.clientgroups[9].group_sweetness_1[0] = 35;
				dist.clientgroups[9].group_sweetness_1[1] = 100;
				dist.clientgroups[9].group_sweetness_2[0] = 35;
				dist.clientgroups[9].group_sweetness_2[1] = 100;
				dist.clientgroups[9].group_creativity_1[0] = 0;
				dist.clientgroups[9].group_creativity_1[1] = 65;
				dist.clientgroups[9].group_creativity_2[0] = 0;
				dist.clientgroups[9].group_creativity_2[1] = 65;

                // Group 10 splits sweetness and creativity into 0 to 34 and 66 to 100, so each
                // gets {-1, 1}. Alcohol 35 to 100 gives {0, 1}.
                dist.clientgroups[10].groupSprite = clienticons[10];
				dist.clientgroups[10].group_category.Clear ();
				dist.clientgroups[10].group_category.Add(categories[0]);
				dist.clientgroups[10].group_category.Add(categories[1]);
				dist.clientgroups[10].group_category.Add(categories[2]);
				dist.clientgroups[10].group_category.Add(categories[3]);
				dist.clientgroups[10].group_alcohol_1[0] = 35;
				dist.clientgroups[10].group_alcohol_1[1] = 100;
				dist.clientgroups[10].group_alcohol_2[0] = 35;
				dist.clientgroups[10].group_alcohol_2[1] = 100;
				dist.clientgroups[10].group_sweetness_1[0] = 0;
				dist.clientgroups[10].group_sweetness_1[1] = 34;
				dist.clientgroups[10].group_sweetness_2[0] = 66;
				dist.clientgroups[10].group_sweetness_2[1] = 100;
				dist.clientgroups[10].group_creativity_1[0] = 0;
				dist.clientgroups[10].group_creativity_1[1] = 34;
				dist.clientgroups[10].group_creativity_2[0] = 66;
				dist.clientgroups[10].group_creativity_2[1] = 100;

                // Group 11 accepts all four categories. Creativity 35 to 100 gives {0, 1}, while
                // alcohol and sweetness of 0 to 65 give {-1, 0}.
                dist.clientgroups[11].groupSprite = clienticons[11];
				dist.clientgroups[11].group_category.Clear ();
				dist.clientgroups[11].group_category.Add(categories[0]);
				dist.clientgroups[11].group_category.Add(categories[1]);
				dist.clientgroups[11].group_category.Add(categories[2]);
				dist.clientgroups[11].group_category.Add(categories[3]);
				dist.clientgroups[11].group_alcohol_1[0] = 0;
				dist.clientgroups[11].group_alcohol_1[1] = 65;
				dist.clientgroups[11].group_alcohol_2[0] = 0;
				dist.clientgroups[11].group_alcohol_2[1] = 65;
				dist.clientgroups[11].group_sweetness_1[0] = 0;
				dist.clientgroups[11].group_sweetness_1[1] = 65;
				dist.clientgroups[11].group_sweetness_2[0] = 0;
				dist.clientgroups[11].group_sweetness_2[1] = 65;
				dist.clientgroups[11].group_creativity_1[0] = 35;
				dist.clientgroups[11].group_creativity_1[1] = 100;
				dist.clientgroups[11].group_creativity_2[0] = 35;
				dist.clientgroups[11].group_creativity_2[1] = 100;

				// Builds each group's preference lists from the ranges just set. Every group in
				// every district gets all three colours, and prefs_category gets the same
				// categories as group_category, in the same order. Unlike group_category, these
				// lists are only appended to, not cleared.
				foreach (ClientGroup cl in dist.clientgroups)
				{
					cl.prefs_color.Add(colors[0]);
					cl.prefs_color.Add(colors[1]);
					cl.prefs_color.Add(colors[2]);

					foreach (BeerCategory cl_cat in cl.group_category)
					{
						cl.prefs_category.Add (cl_cat);
					}

					// Each trait is reduced to up to three markers: -1 when the first range starts
					// at 0, 0 when the first range starts below 50 and ends above it, and 1 when
					// the second range ends at 100. The tests are independent, so a group can get
					// one, two or all three. Example, group 0's alcohol of 0 to 65: -1 is added, 0
					// is added, and since 65 is not 100, 1 is not.
					if (cl.group_alcohol_1[0] == 0)
					{
						cl.prefs_alco.Add(-1);
					}
					// The 0 test uses strict comparisons and reads only the first range. A range
					// that starts or ends exactly at 50, or the upper band of a split range, never
					// yields 0.
					if (cl.group_alcohol_1[0] < 50 && cl.group_alcohol_1[1] > 50)
					{
						cl.prefs_alco.Add(0);
					}
					// The 1 test reads only the second range. For groups whose two ranges match,
					// that equals the first range's upper end.
					if (cl.group_alcohol_2[1] == 100)
					{
						cl.prefs_alco.Add(1);
					}

					// Sweetness uses the same three tests. Group 10, with bands 0 to 34 and 66 to
					// 100, gets {-1, 1}; group 4, with 35 to 100, gets {0, 1}.
					if (cl.group_sweetness_1[0] == 0)
					{
						cl.prefs_sweet.Add(-1);
					}
					if (cl.group_sweetness_1[0] < 50 && cl.group_sweetness_1[1] > 50)
					{
						cl.prefs_sweet.Add(0);
					}
					if (cl.group_sweetness_2[1] == 100)
					{
						cl.prefs_sweet.Add(1);
					}

					// Creativity follows the same rules. Group 1, with 66 to 100, passes only the
					// last test and gets {1}; group 0, with 0 to 100, passes all three and gets
					// {-1, 0, 1}.
					if (cl.group_creativity_1[0] == 0)
					{
						cl.prefs_crea.Add(-1);
					}
					if (cl.group_creativity_1[0] < 50 && cl.group_creativity_1[1] > 50)
					{
						cl.prefs_crea.Add(0);
					}
					if (cl.group_creativity_2[1] == 100)
					{
						cl.prefs_crea.Add(1);
					}
				}
            }

            // This last language chain names jobs 1 to 10 and agent actions 1 to 6. Slot 0 of each
            // is named outside the chain.
            if (_russian)
            {
                jobs[1].job_name = "Варка пива";
                jobs[2].job_name = "Бармен";
                jobs[3].job_name = "Чистка котла";
                jobs[4].job_name = "Уборка";
                jobs[5].job_name = "Реклама";
                jobs[6].job_name = "Охранник";
                jobs[7].job_name = "Подкуп";
                jobs[8].job_name = "Перевозка пива";
                jobs[9].job_name = "Шпионаж";
                jobs[10].job_name = "Уход от налогов";

                aactions[1].aa_name = "Разведать обстановку";
                aactions[2].aa_name = "Украсть выручку";
                aactions[3].aa_name = "Спровоцировать дебош";
                aactions[4].aa_name = "Вызвать проверку";
                aactions[5].aa_name = "Устроить черный пиар";
                aactions[6].aa_name = "Испортить пиво";
            }
            else if (_english)
            {
                jobs[1].job_name = "Brewing";
                jobs[2].job_name = "Bartending";
                jobs[3].job_name = "Tank cleaning";
                jobs[4].job_name = "Pub cleaning";
                jobs[5].job_name = "Advertising";
                jobs[6].job_name = "Guarding";
                jobs[7].job_name = "Bribing";
                jobs[8].job_name = "Transporting";
                jobs[9].job_name = "Espionage";
                jobs[10].job_name = "Tax evasion";

                aactions[1].aa_name = "Scouting out";
                aactions[2].aa_name = "Stealing";
                aactions[3].aa_name = "Provoke a brawl";
                aactions[4].aa_name = "Call the inspection team";
                aactions[5].aa_name = "Reduce the popularity";
                aactions[6].aa_name = "Spoil the beer";
            }
            else if (_german)
            {
                jobs[1].job_name = "Bierbrauen";
                jobs[2].job_name = "Barmen";
                jobs[3].job_name = "Reinigung des Braukessels";
                jobs[4].job_name = "Reinigung im Kneipe";
                jobs[5].job_name = "Werbung";
                jobs[6].job_name = "Bewachung";
                jobs[7].job_name = "Bestechung";
                jobs[8].job_name = "Transport";
                jobs[9].job_name = "Spionage";
                jobs[10].job_name = "Steuerhinterziehung";

                aactions[1].aa_name = "Erkundung";
                aactions[2].aa_name = "Diebstahl";
                aactions[3].aa_name = "Provozieren eine Schlägerei";
                aactions[4].aa_name = "Rufen Sie das Inspektionsteam an";
                aactions[5].aa_name = "Reduzieren Sie die Popularität";
                aactions[6].aa_name = "Verderben Bier";
            }
            else if (_french)
            {
                jobs[1].job_name = "Brassage de bière";
                jobs[2].job_name = "Barman";
                jobs[3].job_name = "Nettoyage de la cuve";
                jobs[4].job_name = "Nettoyage du pub";
                jobs[5].job_name = "Publicité";
                jobs[6].job_name = "Gardien de sécurité";
                jobs[7].job_name = "Corruption";
                jobs[8].job_name = "Transport de bière";
                jobs[9].job_name = "Espionnage";
                jobs[10].job_name = "Fraude fiscale";

                aactions[1].aa_name = "Exploration";
                aactions[2].aa_name = "Voler de l'argent";
                aactions[3].aa_name = "Provocation de la bagarre";
                aactions[4].aa_name = "Appelez l'équipe d'inspection";
                aactions[5].aa_name = "Réduire la popularité";
                aactions[6].aa_name = "Gâcher la bière";
            }
            else if (_spanish)
            {
                jobs[1].job_name = "Cervecero";
                jobs[2].job_name = "Barman";
                jobs[3].job_name = "Limpieza de la caldera";
                jobs[4].job_name = "Limpieza en el pub";
                jobs[5].job_name = "Publicidad";
                jobs[6].job_name = "Guardia";
                jobs[7].job_name = "Soborno";
                jobs[8].job_name = "Transporte de cerveza";
                jobs[9].job_name = "Espionaje";
                jobs[10].job_name = "Evasión fiscal";

                aactions[1].aa_name = "Explorar la situación";
                aactions[2].aa_name = "Robar dinero";
                aactions[3].aa_name = "Provocar una pelea";
                aactions[4].aa_name = "Llama al equipo de inspección";
                aactions[5].aa_name = "Bajar popularidad";
                aactions[6].aa_name = "Estropear la cerveza";
            }
			
			
			// Jobs slot 0 is set outside the chain with an empty name, number 0 and time 0. It is
			// the only job with no name and no time.
			jobs[0].job_name = string.Empty;
			jobs[0].numer = 0;
			jobs[0].job_time = 0;
			jobs[0].job_icon = jobicons[0];

			// numer equals the array index for every job, so jobs[n] is the job whose numer is n.
			jobs[1].numer = 1;
			// job_time values are 2, 4 or 8. Slots 2 and 5 take 8, slots 6 and 10 take 4, and the
			// rest take 2.
			jobs[1].job_time = 2;
			jobs[1].job_icon = jobicons[1];

			jobs[2].numer = 2;
			jobs[2].job_time = 8;
			jobs[2].job_icon = jobicons[2];

			jobs[3].numer = 3;
			jobs[3].job_time = 2;
			jobs[3].job_icon = jobicons[3];

			jobs[4].numer = 4;
			jobs[4].job_time = 2;
			jobs[4].job_icon = jobicons[4];

			jobs[5].numer = 5;
			jobs[5].job_time = 8;
			jobs[5].job_icon = jobicons[5];

			jobs[6].numer = 6;
			jobs[6].job_time = 4;
			jobs[6].job_icon = jobicons[6];

			jobs[7].numer = 7;
			jobs[7].job_time = 2;
			jobs[7].job_icon = jobicons[7];

			jobs[8].numer = 8;
			jobs[8].job_time = 2;
			jobs[8].job_icon = jobicons[8];

			jobs[9].numer = 9;
			jobs[9].job_time = 2;
			jobs[9].job_icon = jobicons[9];

			jobs[10].numer = 10;
			jobs[10].job_time = 4;
			jobs[10].job_icon = jobicons[10];



			// Agent-action slot 0 has an empty name, cost 0 and fix_chance 100. Like every action,
			// its num equals its index.
			aactions[0].aa_name = string.Empty;
			aactions[0].num = 0;
			aactions[0].job_time = 0;
			aactions[0].job_icon = aactionicons[0];
			aactions[0].cost = 0;
			aactions[0].fix_chance = 100;

			// Action 1 costs 100 with fix_chance 85. Actions 2, 3 and 6 cost 250 with 10, 40 and
			// 10. Actions 4 and 5 cost 500 with 20 and 25. Actions 1 to 6 all have job_time 2.
			aactions[1].num = 1;
			aactions[1].job_time = 2;
			aactions[1].job_icon = aactionicons[1];
			aactions[1].cost = 100;
			aactions[1].fix_chance = 85;

			aactions[2].num = 2;
			aactions[2].job_time = 2;
			aactions[2].job_icon = aactionicons[2];
			aactions[2].cost = 250;
			aactions[2].fix_chance = 10;

			aactions[3].num = 3;
			aactions[3].job_time = 2;
			aactions[3].job_icon = aactionicons[3];
			aactions[3].cost = 250;
			aactions[3].fix_chance = 40;

			aactions[4].num = 4;
			aactions[4].job_time = 2;
			aactions[4].job_icon = aactionicons[4];
			aactions[4].cost = 500;
			aactions[4].fix_chance = 20;

			aactions[5].num = 5;
			aactions[5].job_time = 2;
			aactions[5].job_icon = aactionicons[5];
			aactions[5].cost = 500;
			aactions[5].fix_chance = 25;

			aactions[6].num = 6;
			aactions[6].job_time = 2;
			aactions[6].job_icon = aactionicons[6];
			aactions[6].cost = 250;
			aactions[6].fix_chance = 10;
        }
        catch (Exception ee)
        {
            // Reached on any exception above. The error is appended only when ERROR.txt already
            // exists in Application.dataPath. Otherwise nothing is written and the exception text
            // is not kept anywhere, because this code creates no file.
            if (File.Exists(Application.dataPath + "/ERROR.txt"))
            {
                StreamWriter sw;
                // FileInfo points at the same path the existence check used, so the report goes to
                // that file.
                FileInfo fi = new FileInfo(Application.dataPath + "/ERROR.txt");
                // AppendText opens a StreamWriter at the end of the file, so earlier reports stay
                // in place.
                sw = fi.AppendText();
                // Two blank lines separate each report. ee.ToString() includes the exception type,
                // message and stack trace.
                sw.WriteLine("\r\n\r\n" + ee.ToString());
                // Close flushes the buffered text to the file and releases it before the quit
                // request.
                sw.Close();
            }
            // Quit is requested whether or not the report was written. In the Unity Editor this
            // call has no effect, so control returns from InitData with the data only partly set;
            // in a built player the application exits.
            Application.Quit();
        }
    }
}
