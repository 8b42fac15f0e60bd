/*
 * Drives a UI panel that shows a slideshow of photos behind numbered history text fragments, with
 * two modes chosen by MENU. In the in-game mode, OnEnable shows the fragment picked by the static
 * SHOW_PAGE, and Update keeps the gameplay UI hidden and the player's engine off while the panel
 * is active. In menu mode, NEXT and PREVIOS step a wrapping index from 0 to 16 and reveal a
 * fragment only if the PlayerPrefs key "BOOK_" plus that index holds 1. In both modes Update fades
 * the Image alpha in and out on a roughly seven-second cycle and calls SET_PHOTO to swap in a
 * random sprite. CLOSE_BOOK switches the engine object back on, clears GAME.BLUR_UI and, outside
 * the premium version, asks the Appodeal SDK to show an ad.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects an Image component on the same GameObject, since Update and SET_PHOTO both fetch it with
/// GetComponent and would throw if it were missing.
/// </summary>
public class PHOTO_COLLAGE : MonoBehaviour
{
    /// <summary>
    /// Object that CLOSE_BOOK sets active again when the panel is closed.
    /// </summary>
    public GameObject ENGINE_;
    public AudioClip CLOSE_BOOK_;
    public AudioClip CLICK;
    /// <summary>
    /// Player vehicle; in in-game mode Update reads its RCC_CarControllerV3 component every frame
    /// to keep engineRunning false.
    /// </summary>
    public GameObject PLAYER_;
    /// <summary>
    /// HEADER and MAIN_TEXT receive the title and body from SHOW_TEXT; in menu mode they are
    /// disabled while a locked fragment is selected.
    /// </summary>
    public Text HEADER;
    public Text MAIN_TEXT;
    /// <summary>
    /// Static, so other code can set it before the panel is enabled; OnEnable passes it to
    /// SHOW_TEXT only when MENU is false, and values outside 0 to 16 leave the text fields
    /// unchanged.
    /// </summary>
    public static int SHOW_PAGE;

    /// <summary>
    /// SET_PHOTO indexes slots 0 to 9 directly, so the array needs at least ten entries or an
    /// IndexOutOfRangeException is thrown when the random pick goes past its end.
    /// </summary>
    public Sprite[] IMG;
    /// <summary>
    /// Phase of the photo cycle; Update adds deltaTime / 7 each frame, so it goes from 0 to past 1
    /// in about seven seconds, then SET_PHOTO runs and it is reset to 0.
    /// </summary>
    float timer;
    /// <summary>
    /// Opacity written into the Image color each frame; it is raised while timer is below 0.99 and
    /// lowered above it. OnEnable sets it to 1 only in in-game mode, so in menu mode it keeps its
    /// previous value, starting at the field default of 0.
    /// </summary>
    float alpha;
    /// <summary>
    /// Last value drawn by SET_PHOTO; only read inside that method.
    /// </summary>
    int rnd;
    /// <summary>
    /// Hidden every frame by Update in in-game mode; nothing in this class turns it back on.
    /// </summary>
    public Image BRAKE_BUTTON;
    /// <summary>
    /// Deactivated every frame by Update in in-game mode; CLOSE_BOOK does not reactivate it.
    /// </summary>
    public GameObject UI_CANVAS;
    /// <summary>
    /// Selects the mode for OnEnable and Update: false gives the in-game mode driven by SHOW_PAGE,
    /// true gives the browsable menu with PlayerPrefs unlock checks.
    /// </summary>
    public bool MENU;
    /// <summary>
    /// Zero-based fragment index for the menu mode, kept in 0 to 16 by the wrap checks in NEXT and
    /// PREVIOS and reset to 0 by OnEnable in menu mode.
    /// </summary>
    int ID_;
    /// <summary>
    /// One-based number for the counter label, always set to ID_ + 1 right before FRAGMENT.text is
    /// built, so index 16 shows as "17 / 17".
    /// </summary>
    int ID_FRAGMENT;
    /// <summary>
    /// Placeholder shown in menu mode in place of HEADER and MAIN_TEXT when the selected fragment's
    /// PlayerPrefs flag is not 1.
    /// </summary>
    public GameObject EMPTY;
    /// <summary>
    /// Counter label rebuilt on each navigation and on menu-mode OnEnable; the total 17 is written
    /// into the string, matching the 0 to 16 wrap range.
    /// </summary>
    public Text FRAGMENT;

    /// <summary>
    /// Intended as a close-button handler; it does not disable this GameObject itself. While this
    /// component stays enabled in in-game mode, the next Update sets GAME.BLUR_UI back to true.
    /// </summary>
    public void CLOSE_BOOK()
    {
        // PlayClipAtPoint spawns a temporary audio source at the main camera's position, so the
        // sound still plays after this panel is deactivated; Camera.main must exist or this line
        // throws before any of the steps below run.
        AudioSource.PlayClipAtPoint(CLOSE_BOOK_, Camera.main.transform.position);
        // Reactivates the object that was presumably hidden while the panel was open; this happens
        // before the ad call, so the engine object is active even if an ad is shown next.
        ENGINE_.SetActive(true);
        GAME.BLUR_UI = false;


        // Ads are requested only when MENU_MANAGER.PREMIUM_VERSION is false; premium players close
        // the panel with no ad.
        if (MENU_MANAGER.PREMIUM_VERSION == false)
        {
            // A rewarded video is preferred when the SDK reports one ready; otherwise an
            // interstitial show is requested without a separate canShow check, so whether anything
            // appears is up to the SDK.
            if (AppodealAds.Unity.Api.Appodeal.canShow(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO))
            {
                AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
            }
            else
            {
                AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
            }
        }
        
    }


    /// <summary>
    /// Handler for the forward button in menu mode; it advances ID_, refreshes the counter label,
    /// then shows the fragment or the EMPTY placeholder depending on its saved unlock flag.
    /// </summary>
    public void NEXT()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // Wraps past the last fragment: with ID_ at 16 this gives 17, which exceeds 16, so ID_
        // goes back to 0 and the label reads "1 / 17".
        ID_ = ID_ + 1;
        if (ID_ > 16)
        {
            ID_ = 0;
        }


        // The label is one-based while ID_ is zero-based, so ID_ 0 is shown as fragment 1.
        ID_FRAGMENT = ID_ + 1;
        // Only the exact string "RUSSIAN" selects the Russian label; any other GAME.LANGUAGE
        // value, including null, falls through to English.
        if (GAME.LANGUAGE == "RUSSIAN")
        {            
            FRAGMENT.text = "ФРАГМЕНТ " + ID_FRAGMENT + " / 17";
        }
        else
        {
            
            FRAGMENT.text = "FRAGMENT " + ID_FRAGMENT + " / 17";
        }
        

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fragment never unlocked, for
        // example "BOOK_5", counts as locked; only a stored value of exactly 1 unlocks it.
        if (PlayerPrefs.GetInt("BOOK_" + ID_) == 1)
        {
            HEADER.enabled = true;
            MAIN_TEXT.enabled = true;
            EMPTY.SetActive(false);
            // Runs after the labels are enabled; SHOW_TEXT writes both header and body for any
            // index 0 to 16, so the previous fragment's text is fully replaced.
            SHOW_TEXT(ID_);
        }
        else
        {            
            // For a locked fragment the text components are only disabled, not cleared, so the
            // previous fragment's text stays in them hidden until an unlocked one is selected.
            HEADER.enabled = false;
            MAIN_TEXT.enabled = false;
            EMPTY.SetActive(true);
        }
    }

    /// <summary>
    /// Mirror of NEXT for the back button: steps ID_ down with wraparound and applies the same
    /// label and unlock logic.
    /// </summary>
    public void PREVIOS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // Wraps before the first fragment: from 0 this gives -1, which is below 0, so ID_ becomes
        // 16 and the label reads "17 / 17".
        ID_ = ID_ - 1;
        if (ID_ <0)
        {
            ID_ = 16;
        }

        ID_FRAGMENT = ID_ + 1;
        if (GAME.LANGUAGE == "RUSSIAN")
        {           
            FRAGMENT.text = "ФРАГМЕНТ " + ID_FRAGMENT + " / 17";
        }
        else
        {            
            FRAGMENT.text = "FRAGMENT " + ID_FRAGMENT + " / 17";
        }
        

        // Same unlock test as in NEXT, read from the same "BOOK_" plus index keys, so both
        // directions agree on which fragments are visible.
        if (PlayerPrefs.GetInt("BOOK_" + ID_) == 1)
        {
            HEADER.enabled = true;
            MAIN_TEXT.enabled = true;
            EMPTY.SetActive(false);
            SHOW_TEXT(ID_);
        }
        else
        {
            HEADER.enabled = false;
            MAIN_TEXT.enabled = false;
            EMPTY.SetActive(true);            
        }
    }


    /// <summary>
    /// Runs each time the panel's GameObject is activated, so the state it sets is reapplied on
    /// every opening, not just the first.
    /// </summary>
    private void OnEnable()
    {
        // In-game mode skips the PlayerPrefs check and the counter label entirely, showing
        // whichever fragment SHOW_PAGE points to.
        if (MENU == false)
        {
            // Starting fully opaque means the first photo appears at once instead of fading in;
            // timer is not reset here, so the first swap can come sooner than seven seconds if
            // timer kept a value from a previous opening.
            alpha = 1f;
            // HEADER and MAIN_TEXT are not re-enabled here, so this mode relies on them already
            // being enabled.
            SHOW_TEXT(SHOW_PAGE);
        }
         else
        {
            // Menu mode always opens at the first fragment, dropping any position reached with
            // NEXT or PREVIOS during an earlier opening.
            ID_ = 0;
            ID_FRAGMENT = ID_ + 1;
            if (GAME.LANGUAGE == "RUSSIAN")
            {                
                FRAGMENT.text = "ФРАГМЕНТ " + ID_FRAGMENT + " / 17";
            }
            else
            {                
                FRAGMENT.text = "FRAGMENT " + ID_FRAGMENT + " / 17";
            }

            
            // Reads the key "BOOK_0" because ID_ was just set to 0; the branches match the ones in
            // NEXT and PREVIOS.
            if (PlayerPrefs.GetInt("BOOK_" + ID_) == 1)
            {                
                HEADER.enabled = true;
                MAIN_TEXT.enabled = true;
                EMPTY.SetActive(false);
                // Passing 0 is the same as passing ID_ at this point, since ID_ was set to 0
                // above.
                SHOW_TEXT(0);
            }
            else
            {
                HEADER.enabled = false;
                MAIN_TEXT.enabled = false;
                EMPTY.SetActive(true);
            }
        }
    }

    // TEXTS

    void SHOW_TEXT(int PART)
    {
        // Each index has its own if block with no else chain, so every call runs all seventeen
        // comparisons; at most one matches, and any PART outside 0 to 16 matches none and leaves
        // HEADER and MAIN_TEXT as they were.
        if (PART == 0)
        {
            // Language is checked again inside each index block, with the same rule as the counter
            // label: only "RUSSIAN" selects the Russian text, anything else gives English.
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Рождение Легенды (часть 1)";
                MAIN_TEXT.text = "в 1953 г. конструкторы Московского автозавода начали разработку принципиально нового для своего времени грузового автомобиля, призванного заменить собой, прямо скажем, \"сырые\" и во многом недоработанные машины семейства ЗиС-150 / ЗиЛ-164. Руководить процессом создания грузовика поручили главному конструктору завода А.М. Кригеру, ведущим конструктором стал А.Г. Феста. Автомобилю присвоили индекс ЗиС-125, а свое оригинальное название – ЗиЛ 130 он получил уже позже.";
            }
            else
            {
                HEADER.text = "Birth of the Legend (part 1)";
                MAIN_TEXT.text = "in 1953, the designers of the Moscow Automobile Plant began developing a completely new truck for their time, designed to replace, frankly speaking, the \"raw\" and largely unfinished machines of the ZiS-150 / ZiL-164 family. Lead the process of creating a truck instructed the chief designer of the plant AM. Krieger, the leading designer was A.G. Festa. The car was given the ZiS-125 index, and its original name - ZIL 130 he received later.";
            }      
        }      

        if (PART == 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Рождение Легенды (часть 2)";
                MAIN_TEXT.text = "Первый опытный образец нового грузового автомобиля был готов в 1956 г. Он представлял собой доработанную, во многом усовершенствованную версию ЗиС-125 с отличной от первоначального варианта внешностью и отсутствием недостатков, характерных для предыдущих моделей. И да, это уже был ЗиЛ 130, ставший прототипом самого популярного советского грузовика эпохи застоя. В 1959 г. закончились испытания опытного образца, результаты которых оказались удовлетворительными, после чего было решено, что производство новых перспективных автомобилей необходимо наладить в ближайшее время.";
            }
            else
            {
                HEADER.text = "Birth of the Legend (part 2)";
                MAIN_TEXT.text = "The first prototype of a new lorry was ready in 1956. It was a modified, largely improved version of the ZiS-125 with a different appearance from the original version and no drawbacks typical of previous models. And yes, it was already ZIL 130, which became the prototype of the most popular Soviet truck of the stagnation period. In 1959 the prototype tests were completed, the results of which were satisfactory, after which it was decided that the production of new promising cars should be established in the near future.";
            }
        }     

        if (PART == 2)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Рождение Легенды (часть 3)";
                MAIN_TEXT.text = "Предполагалось, что Московский автозавод освоит серийный выпуск грузовиков в 1961-1962 гг., однако этого не произошло. В 1961 началось комплексная реконструкция предприятия, которая продолжалась три года. В 1962 – 1963 гг. было выпущено несколько десятков моделей, которые позволили отработать сборочный процесс и сформировать окончательный стайлинг грузовика. В 1963 г. на очередной ежегодной Международной ярмарке, проводимой в Лейпциге, автомобиль ЗиЛ 130 заслуженно получил золотую медаль, а инженеров наградили дипломами.";
            }
            else
            {
                HEADER.text = "Birth of the Legend (part 3)";
                MAIN_TEXT.text = "It was assumed that the Moscow Automobile Plant would master the serial production of trucks in 1961-1962, but this did not happen. In 1961, a complex reconstruction of the enterprise began, which lasted three years. In 1962 - 1963 years. a few dozen models were produced, which allowed to work out the assembly process and form the final styling of the truck. In 1963, at the regular annual International Fair held in Leipzig, the ZiL 130 deservedly received a gold medal, and engineers were awarded diplomas.";
            }
        }     

        if (PART == 3)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Рождение Легенды (часть 4)";
                MAIN_TEXT.text = "Массовый выпуск новых 5-тонников удалось наладить лишь с  1 октября 1964 г., после того, как реконструкция завода подошла к концу. Кстати, в этом же году с конвейера сошел последний грузовик ЗиЛ-164А, после чего \"сто тридцатый\" надолго стал основной производственной программой завода им. Лихачева, а в числе первых, кто заполучил эти автомобили, были автотранспортные предприятия Москвы, Ярославля, Тулы, Душанбе, Ялты и пр.";
            }
            else
            {
                HEADER.text = "Birth of the Legend (part 4)";
                MAIN_TEXT.text = "Mass production of new 5-tonners was only possible to be established from October 1, 1964, after the reconstruction of the plant came to an end. By the way, in the same year the last truck ZIL-164A descended from the conveyor, after which the \"one-hundred-and-thirty\" became the main production program of the plant for them for a long time. Likhachev, and among the first who got these cars, were motor transport enterprises of Moscow, Yaroslavl, Tula, Dushanbe, Yalta, etc.";
            }
        }

        // Indices are grouped into topics, and the headers carry a part number inside each topic,
        // such as parts 1 to 3 for indices 4 to 6; that part number is separate from the fragment
        // number shown by FRAGMENT.
        if (PART == 4)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Кабина (часть 1)";
                MAIN_TEXT.text = "Внешнее оформление машин было для середины 60-х гг. необычным и сразу привлекало внимание. Во-первых, эта модель стала первой, окрашенной в \"невоенные\" цвета – белый и голубой. До этого все зиловские грузовики имели окрас цвета хаки. Конечно, для армии завод продолжал выпускать машины защитного цвета, кроме того военные модификации оснащались и рядом дополнительных приспособлений – светомаскировочными насадками, 10- и 20-литровыми канистрами, топором, лопатой и пр.";
            }
            else
            {
                HEADER.text = "The cabin (part 1)";
                MAIN_TEXT.text = "The exterior design of the machines was for the mid-60's. unusual and immediately attracted attention. First, this model became the first, painted in \"non-military\" colors - white and blue. Before that, all Zilovsk trucks had khaki color. Of course, for the army the plant continued to produce machines of protective color, in addition, military modifications were also equipped with a number of additional devices: lightning-head nozzles, 10- and 20-liter canisters, an ax, a shovel";
            }
        }

        if (PART == 5)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Кабина (часть 2)";
                MAIN_TEXT.text = "Во-вторых, автомобиль получил капот аллигаторного типа, крылья обтекаемой формы и панорамное лобовое стекло. Правда, многие водители, привыкшие к ветровому стеклу, были недовольны таким решением, но недостатка в свежем воздухе не было – он поступал из открытых окон и люка. Наконец, запоминающимся элементом стала решетка радиатора.\nТрехместная цельнометаллическая кабина ЗиЛ 130 имела передовой для 60-х годов дизайн, который даже сейчас нельзя назвать устаревшим. Конструкторы поработали на славу и в плане комфорта: автомобиль выгодно отличался от большинства советских грузовиков, а водитель получил улучшенные условия труда. Посадка стала более удобной, поскольку ширина кабины была увеличена по сравнению с ЗиЛ 164 на 1,2 м.";
            }
            else
            {
                HEADER.text = "The cabin (part 2)";
                MAIN_TEXT.text = "Secondly, the car received an alligator type hood, a streamlined wings and a panoramic windshield. True, many drivers, accustomed to the windscreen, were unhappy with this decision, but there was no shortage of fresh air - it came from open windows and a hatch. Finally, the radiator grille became a memorable element.\nThe three-seater all-metal cabin ZiL 130 had an advanced design for the 60s, which even now can not be called obsolete. Designers worked on fame and in terms of comfort: the car favorably differed from most Soviet trucks, and the driver received improved working conditions. Landing became more convenient, since the width of the cabin was increased in comparison with the ZIL 164 by 1.2 m.";
            }
        }

        if (PART == 6)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Кабина (часть 3)";
                MAIN_TEXT.text = "Просторная кабина имела оптимальное расположение приборов и была оборудована мягкими сиденьями – водительским и сдвоенным пассажирским. Кресло водителя регулировалось в горизонтальной и вертикальной плоскостях, а также менялся угол наклона подушки и спинки. На этом автомобили впервые был использован гидроусилитель руля, что сделало управление грузовиком более простым, а безопасность движения более высокой – теперь при разрыве шины переднего колеса ЗИЛ 130, машину легко было удержать на дороге.";
            }
            else
            {
                HEADER.text = "The cabin (part 3)";
                MAIN_TEXT.text = "The spacious cabin had an optimum arrangement of devices and was equipped with soft seats - driver's and double passenger. The driver's seat was adjusted in the horizontal and vertical planes, as well as the angle of the cushion and backrest. This was the first time when the power steering was used for the cars, which made the truck management simpler, and the traffic safety higher - now with the ZIL 130 front tire ruptured, the car was easily kept on the road.";
            }
        }

        if (PART == 7)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Кузов";
                MAIN_TEXT.text = "Деревянная платформа, оснащенная откидным задним бортом, была грузопассажирской. К решеткам боковых бортов кузова крепились откидные скамейки, рассчитанные на 16 человек, а также имелась съемная скамейка, на которой умещалось еще 8 человек. Съемные дуги и тент также входили в стандартную комплектацию автомобиля. Размеры ЗИЛ 130 - 6 675 х 2 500 х 2 400 мм. Объем грузовой платформы – 5,10 куб.м., площадь пола – 8,72 кв.м. Учитывая, что высота кузова ЗиЛ 130 соответствовала высоте пола железнодорожного вагона, проведение погрузо-разгрузочных работ существенно упрощалось.";
            }
            else
            {
                HEADER.text = "Body";
                MAIN_TEXT.text = "The wooden platform, equipped with a folding tailgate, was cargo-passenger. Towards the sides of the body were attached folding benches, designed for 16 people, and there was also a removable bench, which could accommodate another 8 people. Removable arcs and awning were also included in the standard equipment of the car. The dimensions of the ZIL 130 are 6 675 x 2 500 x 2 400 mm. The volume of the cargo platform is 5.10 cubic meters, the floor area is 8.72 sq.m. Taking into account that the height of the body of the ZIL 130 corresponded to the height of the floor of the railway car, the carrying out of loading and unloading operations was much simplified.";
            }
        }

        if (PART == 8)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Двигатель (часть 1)";
                MAIN_TEXT.text = "Легендарный грузовик стал настоящим прорывом в советском автомобилестроении, ведь вместе со \"сто тридцатым\" появились трехместная кабина, гидроусилитель руля, коробка передач с косозубыми шестернями и синхронизаторами, предпусковый подогреватель двигателя, омыватели стекла и пр. Технические характеристики ЗиЛ 130 стали также более совершенными. На самый первый, собранный еще в 1956 г., автомобиль был установлен 5-литровый 135-сильный карбюртор V6, однако для грузового автомобиля он оказался неподходящим.";
            }
            else
            {
                HEADER.text = "The engine (part 1)";
                MAIN_TEXT.text = "The legendary truck became a real breakthrough in the Soviet automotive industry, because together with the \"hundred and thirty\" there appeared a three-seater cabin, a power steering, a gearbox with helical gears and synchronizers, engine preheater, glass washers, etc. The technical characteristics of the ZIL 130 also became more sophisticated. At the very first car, assembled back in 1956, a 5-liter 135-strong carburetor V6 was installed, but for a truck it turned out to be unsuitable. \"";
            }
        }

        if (PART == 9)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Двигатель (часть 2)";
                MAIN_TEXT.text = "Годом позже опытные модели получили верхнеклапанные шестицилиндровые двигатели объем 5,5 л. и мощностью 140 л.с. Но и они не пошли в серийное производство. Окончательным вариантом двигателя для ЗиЛ 130 стал 6-литровый силовой агрегат V8 с системой жидкостного охлаждения, собранный по аналогу с мотором правительственного лимузина ЗиЛ-111 , мощность которого составляла 150 л.с.. Позже этот мотор получил название ЗиЛ 130 и был унифицирован с двигателем ЗИЛ 375, который устанавливали на городские автобусы и тяжелые грузовики Урал";
            }
            else
            {
                HEADER.text = "The engine (part 2)";
                MAIN_TEXT.text = "A year later, the experimental models received top-hatched six-cylinder engines with a volume of 5.5 liters. and a power of 140 hp. But they did not go into mass production. The final version of the engine for the ZiL 130 was a 6-liter V8 power unit with a liquid cooling system assembled in analogy with the motor of the government limousine ZIL-111, whose power was 150 hp. Later this motor was named ZiL 130 and was unified with an engine ZIL 375, which was installed on city buses and heavy trucks in the Urals";
            }
        }

        if (PART == 10)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Двигатель (часть 3)";
                MAIN_TEXT.text = "От ЗиЛ 111 новый мотор отличался степенью сжатия: её уменьшили до значения 6,5, что, в свою очередь, привело к снижению мощности с 220 до 150 л.с. ЗиЛ 111 потреблял 95 бензин, а для рабочего грузовика это было неприемлемо. Новый двигатель \"питался\" бензином А-76 и был весьма прожорливым: средний расход топлива составлял около 30–40 л / 100 км. Конечно, для советского времени эти цифры не были критичными – бензин стоил копейки. А вот нынешним владельцам ЗиЛ 130 пришлось переобрудовать свои автомобили, чтобы удешевить их эксплуатацию. Запас хода при полностью заправленном топливном баке объемом 170 литров – 445 км. Максимальная скорость, которую мог развивать автомобиль, достигала 90 км/час.";
            }
            else
            {
                HEADER.text = "The engine (part 3)";
                MAIN_TEXT.text = "rom ZIL 111 new engine was characterized by compression ratio: it was reduced to a value of 6.5, which, in turn, led to a reduction in power from 220 to 150 hp. ZIL 111 consumed 95 petrol, and for a working truck it was unacceptable. The new engine was fueled by A-76 gasoline and was very voracious: the average fuel consumption was about 30-40 l / 100 km. Of course, for the Soviet era, these figures were not critical - gasoline cost a penny. But the current owners of ZiL 130 had to re-equip their cars in order to reduce the cost of their operation. The power reserve with a fully fueled 170-liter fuel tank is 445 km. The maximum speed that the car could develop was 90 km / h.";
            }
        }

        if (PART == 11)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Основные Технические Характеристики";
                MAIN_TEXT.text = "ЗиЛ 130 комплектовался механической 5-ступенчатой КПП с измененными передаточными числами, двойной главной передачей, которая являлась частью механизмов ведущего заднего моста, и синхронизаторами на II-V передачах. Правда, схема переключения передач была несколько иной, чем  в легковом автомобиле, однако трудностей это не доставляло. Сцепление – фрикционное однодисковое сухое с механическим приводом. Двухконтурная тормозная система имела регуляторы тормозных усилий и двухцилиндровый компрессор с жидкостной системой охлаждения. Колеса – с пневмоприводом. Подвеску расположили на полуэллиптических продольных рессорах. Система зажигания новых автомобилей была контактно-транзисторной и она доставляла немало проблем владельцам ЗиЛ 130.";
            }
            else
            {
                HEADER.text = "Main Technical Characteristics";
                MAIN_TEXT.text = "ZiL 130 was equipped with a mechanical 5-speed transmission with changed gear ratios, a double main gear that was part of the mechanisms of the leading rear axle, and synchronizers on the II-V gears. True, the gearshift scheme was slightly different than in the car, but it did not bring any difficulties. Clutch - friction single-disk dry with a mechanical drive. The two-circuit braking system had braking force regulators and a two-cylinder compressor with a liquid cooling system. Wheels - with pneumatic drive. The suspension was arranged on semi-elliptical longitudinal springs. The ignition system of new cars was contact-transistor and it delivered a lot of problems to the owners of ZIL 130.";
            }
        }

        if (PART == 12)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Модификации (часть 1)";
                MAIN_TEXT.text = "Шасси ЗИЛ 130 стало базовым для создании целого ряда машин спецназначения – автотопливозаправщиков, автокранов, пожарных автомобилей, рефрижераторов, мусоровозов, автомобилей для коммунальных служб и многих других. Большой популярностью пользовались тягачи и самосвалы ЗИЛ 130. Надежное устройство, неприхотливость в обслуживании и эксплуатации стали главными предпосылками успеха этих грузовиков за рубежом. Экспорт ЗиЛ 130 был налажен в более чем 40 стран мира, а созданные экспортные модификации автомобиля могли работать как в тропическом климате, так и в суровых северных условиях. По спецзаказу на ЗиЛы устанавливали английский движок Perkins, мощностью 140 л.с. и третью ось (неведущую), что позволяло увеличить грузоподъемность техники до 8 тонн.";
            }
            else
            {
                HEADER.text = "Modifications (part 1)";
                MAIN_TEXT.text = "The ZIL 130 chassis became the base for the creation of a number of special purpose vehicles - auto fuelers, truck cranes, fire trucks, refrigerators, garbage trucks, vehicles for public utilities and many others. Tractors and dump trucks ZIL 130 were very popular. A reliable device, unpretentiousness in maintenance and operation became the main prerequisites for the success of these trucks abroad. Export ZiL 130 has been established in more than 40 countries of the world, and the created export modifications of the car could work both in a tropical climate, and in severe northern conditions. By special order, ZiLs installed the English engine Perkins, with a capacity of 140 hp. and the third axis (non-leading), which allowed to increase the carrying capacity of the equipment up to 8 tons.";
            }
        }

        if (PART == 13)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Модификации (часть 2)";
                MAIN_TEXT.text = "Несмотря на то, что грузовик получился очень удачным, необходимость модернизации со временем встала и перед ним. В 1977 г. была увеличена грузоподъемность машины до 6 тонн, В начале 80-х стало ясно, что эксплуатация среднетоннажных грузовиков, работающих на бензине, абсолютно нерентабельна, в связи с чем конструкторы сосредоточились на создании машин, заправлявшихся сжатым или сжиженным газом. Буквально за год была разработана версия ЗиЛ 130 с двигателем типа дизель, однако дальше опытных образцов дело не пошло.";
            }
            else
            {
                HEADER.text = "Modifications (part 2)";
                MAIN_TEXT.text = "Despite the fact that the truck turned out to be very successful, the need for modernization eventually got up in front of it. In 1977, the load capacity of the car was increased to 6 tons. In the early 80's it became clear that the operation of medium-duty trucks operating on gasoline was absolutely unprofitable, so the designers focused on creating machines refueled with compressed or liquefied gas. Just a year the version of ZiL 130 with a diesel engine was developed, but it did not go beyond the prototypes.";
            }
        }

        if (PART == 14)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Спрос на грузовик в наши дни (часть 1)";
                MAIN_TEXT.text = "С 1986 г. на заводе было налажено производство грузовиков нового поколения ЗиЛ 4331, спрос на которые рос с каждым годом. К сожалению, экономическая ситуация, сложившаяся в стране в начале 90-х, вынудила большинство предприятий отказаться от популярного грузовика – устаревшая конструкция, высокие расходы на эксплуатацию, необходимость постоянного ремонта ЗиЛ 130 – все это дало о себе знать. К тому же спрос на среднетоннажники в те годы резко снизился.";
            }
            else
            {
                HEADER.text = "Demand for a truck today (part 1)";
                MAIN_TEXT.text = "Since 1986, the plant has established production of trucks of the new generation ZIL 4331, the demand for which has grown every year. Unfortunately, the economic situation prevailing in the country in the early 90's forced most businesses to abandon the popular truck - an obsolete design, high operating costs, the need for permanent repairs to the ZIL 130 - all this made itself felt. In addition, demand for medium tonnage in those years fell sharply.";
            }
        }

        if (PART == 15)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Спрос на грузовик в наши дни (часть 2)";
                MAIN_TEXT.text = "Производство грузовиков было переведено из Москвы на Уральский автомоторный завод, расположенный в Новоуральске, где машины постепенно превратились в 6-тонник Амур 53131. Несмотря на то, что \"начинка\" автомобилей несколько поменялась, кабина и оперение остались прежними. Видимо, \"старичка\" ЗиЛа не так то легко отправить на покой. Хотя и порядком устаревшие, но неприхотливые и, главное, доступные по цене, ЗиЛ 130 все еще пользуются спросом.";
            }
            else
            {
                HEADER.text = "Demand for a truck today (part 2)";
                MAIN_TEXT.text = "The production of trucks was transferred from Moscow to the Urals Automotive Plant located in Novouralsk, where the cars gradually turned into a 6-ton Amur 53131. Despite the fact that the \"filling\" of the cars has changed somewhat, the cockpit and the tail are the same. Apparently, the \"old man\" ZiL is not so easy to send to rest. Although obsolete, but unpretentious and, most importantly, affordable, the ZIL 130 is still in demand. \"";
            }
        }

        // Index 16 is the highest handled here, and it matches the upper bound used by the wrap
        // checks in NEXT and PREVIOS and the "/ 17" in the label.
        if (PART == 16)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                HEADER.text = "Спрос на грузовик в наши дни (часть 3)";
                MAIN_TEXT.text = "Многие автолюбители с удовольствием приобретают эти легендарные машины, делая из них настоящие шедевры. Каких только фотографий \"сто тридцатого\" не встретишь на просторах интернета – апгрейд старых грузовичков весьма популярен среди профессионалов. Приобрести же исходники для дальнейшего тюнинга можно по совсем скромным расценкам – от 35-50 тыс. рублей за машину. Конечно, состояние таких машин далеко от идеального, но запчасти на ЗиЛ 130 приобрести вовсе не сложно. Экземпляры, сохранившиеся в отличном состоянии предлагают дороже и их стоимость доходит до 350 – 380 тыс. рублей.";
            }
            else
            {
                HEADER.text = "Demand for a truck today (part 3)";
                MAIN_TEXT.text = "Many motorists are happy to purchase these legendary cars, making them real masterpieces. What kind of photos \"one hundred and thirty\" you will not meet in the vastness of the Internet - the upgrade of old trucks is very popular among professionals. To get the same source for further tuning, you can at very modest rates - from 35-50 thousand rubles per car. Of course, the condition of such cars is far from ideal, but spare parts for ZiL 130 are not at all difficult to acquire. Instances that have been preserved in excellent condition are more expensive and their value reaches 350-380 thousand rubles.";
            }
        }

    }



    /// <summary>
    /// Advances the photo fade and swap cycle every frame in both modes; in in-game mode it also
    /// forces the gameplay state that should hold while the panel is open.
    /// </summary>
    void Update()
    {
        // The two branches share the same fade and swap code; only the in-game branch also touches
        // blur, HUD and the player's engine.
        if (MENU == false)
        {
            // Set again every frame, not once, so anything else that clears GAME.BLUR_UI while
            // this panel is active in in-game mode is overridden on the next frame.
            GAME.BLUR_UI = true;
            BRAKE_BUTTON.GetComponent<Image>().enabled = false;
            // UI_CANVAS and the brake button stay hidden until other code shows them again.
            UI_CANVAS.SetActive(false);
            // Forcing engineRunning false each frame keeps the player's vehicle from running while
            // the panel is up; PLAYER_ must carry an RCC_CarControllerV3 or this line throws every
            // frame.
            PLAYER_.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            // Opacity is applied before this frame's change to alpha, so the screen shows the
            // value from the previous frame; red, green and blue stay at 1, so the sprite keeps
            // its own colors.
            GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            // Dividing by 7 makes one full cycle last about seven seconds of scaled time, for
            // example about 420 frames at 60 frames per second; with Time.timeScale at 0 the cycle
            // stops.
            timer = timer + Time.deltaTime / 7f;
            // The non-short-circuit & evaluates both sides, which gives the same result here.
            // Fade-out only runs while timer is between 0.99 and 1, about 0.07 seconds, so at 4
            // per second alpha drops only by about 0.28 before the swap.
            if (timer > 0.99f & alpha > 0)
            {
                // Alpha can end slightly below 0 or above 1 by one frame's step, because the bound
                // is checked before the step is applied.
                alpha = alpha - Time.deltaTime * 4f;
            }

            // Fade-in runs for most of the cycle at 4 per second, so alpha goes from 0 to 1 in
            // about a quarter second after a swap and then stays near 1.
            if (timer < 0.99f & alpha < 1)
            {
                alpha = alpha + Time.deltaTime * 4f;
            }


            // Checked after the alpha steps, so on the frame timer passes 1 the fade-out has
            // already been applied once before the new photo is set.
            if (timer > 1)
            {
                SET_PHOTO();
                // Resetting to 0, not subtracting 1, drops the small overshoot past 1, so each
                // cycle restarts from exactly zero.
                timer = 0f;
            }
        }

         else
        {
            // Menu branch: the same fade and swap cycle without touching the blur flag, HUD or
            // vehicle, so the panel can sit over a menu without changing gameplay state.
            GetComponent<Image>().color = new Color(1, 1, 1, alpha);
            // Same seven-second cycle as in-game mode; since OnEnable does not set alpha here, the
            // first opening fades in from 0.
            timer = timer + Time.deltaTime / 7f;
            if (timer > 0.99f & alpha > 0)
            {
                alpha = alpha - Time.deltaTime * 4f;
            }

            if (timer < 0.99f & alpha < 1)
            {
                alpha = alpha + Time.deltaTime * 4f;
            }


            if (timer > 1)
            {
                SET_PHOTO();
                timer = 0f;
            }
        }
    }

    
    /// <summary>
    /// Swaps the panel's Image sprite for a random entry from the first ten slots of IMG;
    /// consecutive picks can repeat, so the photo sometimes does not change visibly.
    /// </summary>
    void SET_PHOTO()
    {
        // The integer overload of UnityEngine.Random.Range excludes its upper bound, so rnd is 0
        // to 9 with equal chance and every value has a case below.
        rnd = Random.Range(0, 10);
        // Each case uses rnd as the index, so the switch acts the same as assigning IMG[rnd];
        // entries of IMG beyond slot 9 are never shown.
        switch (rnd)
        {
            case 0:
                gameObject.GetComponent<Image>().sprite = IMG[0];
                break;

            case 1:
                gameObject.GetComponent<Image>().sprite = IMG[1];
                break;

            case 2:
                gameObject.GetComponent<Image>().sprite = IMG[2];
                break;

            case 3:
                gameObject.GetComponent<Image>().sprite = IMG[3];
                break;

            case 4:
                gameObject.GetComponent<Image>().sprite = IMG[4];
                break;

            case 5:
                gameObject.GetComponent<Image>().sprite = IMG[5];
                break;

            case 6:
                gameObject.GetComponent<Image>().sprite = IMG[6];
                break;

            case 7:
                gameObject.GetComponent<Image>().sprite = IMG[7];
                break;

            case 8:
                gameObject.GetComponent<Image>().sprite = IMG[8];
                break;

            case 9:
                gameObject.GetComponent<Image>().sprite = IMG[9];
                break;

        }
    }
}
