/*
 * Picks one of 58 two-language tips at random each time the component is enabled, and writes it
 * into the Text component on the same GameObject. OnEnable draws an index into RND, then runs a
 * chain of separate equality tests, one block per index, so only the block matching RND assigns
 * text. Inside each block, GAME.LANGUAGE chooses the Russian string when it equals "RUSSIAN" and
 * the English string for any other value. The component keeps no state beyond the last index
 * drawn.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;
public class LOADING_HINTS : MonoBehaviour 
{
	
/// <summary>
/// Index of the tip drawn on the latest enable. Only OnEnable reads or writes it, so its value
/// between enables has no effect.
/// </summary>
int RND;

/// <summary>
/// Unity calls this every time the object becomes active and enabled, so showing the same screen
/// again draws a new tip. Two enables in a row can draw the same index, because nothing excludes
/// the previous one.
/// </summary>
void OnEnable()
{
	// The int overload of Random.Range excludes its maximum, so RND is 0 to 57, matching the
	// highest case below.
	RND= UnityEngine.Random.Range(0, 58);
	
		// Each index has a chance of 1 in 58. The tests are separate ifs, not else-if, so all 58
		// comparisons run, but only the one equal to RND assigns. To add a tip, raise the Range
		// maximum and add a block for the new index.
		if ( RND == 0 ) 
		{
			// This is an exact, case-sensitive match. A value such as "Russian" or "RU" shows the
			// English text instead.
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			// GetComponent runs again on every assignment. It needs a Text component on this same
			// GameObject, or the .text access fails.
			gameObject.GetComponent<Text>().text = "Совет дня: Вам понравилась игра? Оставьте отзыв об игре в Google Play, и расскажите друзьям!  ";
			}
			else
			{
			// The English text ends in several spaces, and Text keeps them as part of the content.
			// Trimming them changes the string length, which can matter if the layout was sized
			// around it.
			gameObject.GetComponent<Text>().text = "Tip of the day: Did you like the game? Leave feedback on the game on Google Play, and tell your friends!    ";
			}	
		}
		// Index 1 is the wet-road driving tip. Like every block, it is one self-contained language
		// pair.
		if ( RND == 1 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Будьте аккуратны при вождении грузовика в дождь, вас может занести на мокром асфальте! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Be careful when driving a truck in the rain, you can be carried on wet asphalt!    ";
			}
		}
		// Index 2 is the autosave tip. Its English and Russian texts are kept in the same block,
		// so a translation change touches only this place.
		if ( RND == 2 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: В игре имеется функция автосохранения игры, она срабатывает после любого события! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: The game has an auto-save function for the game, it works after any event!   ";
			}
		}
		// Index 3 points the player to the service station for truck upgrades.
		if ( RND == 3 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Посещайте СТО, чтобы установить новые улучшения на свой грузовик!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Visit service station to install new improvements on the truck! ";
			}
		}
		// Index 4 refers to the control settings.
		if ( RND == 4 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: В игре есть возможность смены управления, откройте настройки управления!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: The game has the ability to change controls, open the control settings! ";
			}
		}
		// Indices 5 and 6 each name a way to gain experience: driving without cargo and talking on
		// the radio.
		if ( RND == 5 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: За свободное вождение без груза, вы получаете опыт!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: For free driving without cargo, you get experience! ";
			}
		}
		if ( RND == 6 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: За общение по рации, вы получаете опыт! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: For communication on the radio, you get experience! ";
			}
		}
		// Index 7 warns that heavy cargo lowers truck speed.
		if ( RND == 7 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Учтите, что тяжелый груз существенно скажется на скорости грузовика! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Please note that a heavy load will significantly affect the speed of the truck! ";
			}
		}
		// Index 8 links traffic-rule violations to a lower passenger comfort level.
		if ( RND == 8 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Взяв пассажира, соблюдайте правила дорожного движения! Иначе уровень комфорта будет снижаться! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Taking the passenger, observe the rules of the road! Otherwise, the comfort level will decrease! ";
			}
		}
		// Indices 9, 11 and 13 all concern mafia cargo and its effect on reputation and patrols.
		if ( RND == 9 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Вы сможете найти мафию ночью рядом с базами Лидера груза! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: You can find the mafia at night next to the Cargo Leader's bases! ";
			}
		}
		if ( RND == 10 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Надоели переговоры водителей? Отключите входящие сообщения в рации! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Tired of talking drivers? Disable incoming messages in the walkie-talkie! ";
			}
		}
		if ( RND == 11 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Репутация важная вещь! Работая на мафию, вы будете становиться подозрительным и опасным! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Reputation is an important thing! Working for the mafia, you will become suspicious and dangerous! ";
			}
		}
		// Index 12: the English text keeps the abbreviation "DPS" from the Russian original as it
		// stands.
		if ( RND == 12 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: С хорошей репутацией, ДПС будет останавливать вас реже! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: With a good reputation, the DPS will stop you less often! ";
			}
		}
		if ( RND == 13 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Взяв груз у мафии, будьте аккуратны! Дорожный патруль постарается вас задержать! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Taking the cargo from the mafia, be careful! The road patrol will try to stop you! ";
			}
		}
		// Index 14 covers the patrol helicopter renewing the search status.
		if ( RND == 14 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Патрульный вертолет, заметив вас снова обявит вас в розыск! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: The patrol helicopter, having noticed you again, will oblige you to search! ";
			}
		}
		// Index 56 sits here, out of numeric order between 14 and 15. Its place has no effect,
		// because each block tests equality on its own. Keep every index unique when adding tips:
		// if two blocks shared a number, both would assign, and the later one would win.
		if ( RND == 56 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Чтобы быстрей снизить уровень розыска, смените номер! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: To quickly reduce the level of search, change the number! ";
			}
		}
		// The numbering picks up again at 15 and runs in order up to 33.
		if ( RND == 15 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Смените стиль грузовика! В СТО вас ждет огромный выбор скинов, наклеек и цветов!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Change the style of the truck! Service Station you will find a huge selection of skins, stickers and colors! ";
			}
		}
		// Index 16 is about tires; index 15 above is about visual styling. Both point to the
		// service station.
		if ( RND == 16 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Смените шины в СТО, чтобы улучшить управление грузовиком! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Change the tires in the Service Station to improve the management of the truck! ";
			}
		}
		// Indices 17 and 18 both refer to the ZIL-130 history content.
		if ( RND == 17 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Ищите книги истории ЗИЛ-130 по всему округу! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Look for the history books ZIL-130 around the whole district! ";
			}
		}
		if ( RND == 18 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Вы всегда можете прочитать историю ЗИЛ-130 в главном меню! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: You can always read the history of ZIL-130 in the main menu! ";
			}
		}
		// Index 19 mentions gamepad support.
		if ( RND == 19 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Игра поддерживает управление геймпадом, это гораздо удобнее экранных кнопок! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: The game supports the control of the gamepad, it's much more comfort than the on-screen buttons! ";
			}
		}
		// Index 20: the horn opens barriers and gates.
		if ( RND == 20 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Используйте гудок, чтобы открыть шлагбаумы и ворота! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Use the dial tone to open the gates and gate! ";
			}
		}
		// Indices 21 and 22 form a pair: speed cameras, then the anti-radar upgrade.
		if ( RND == 21 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Следите за скоростью! Камеры скорости будут штрафовать вас за превышение скорости! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Watch the speed! Speed cameras will penalize you for speeding! ";
			}
		}
		if ( RND == 22 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Надоели штрафы за превышение скорости? Установите Антирадар(Глушитель)";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Tired of speeding tickets? Install the Anti-Radar (Muffler) ";
			}
		}
		// Index 23 warns about fuel pumps at gas stations. Index 24 says fuel prices vary.
		if ( RND == 23 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Будьте аккуратны въезжая на заправку, вы можете взорвать колонку!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Be careful when entering the gas station, you can explode station! ";
			}
		}
		if ( RND == 24 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Цена на бензин всегда разные, ищите дешевле!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: The price of gasoline is always different, look for cheaper! ";
			}
		}
		// Indices 25 to 27 all point to the 911 service, for being stuck, running out of fuel and
		// engine breakdown.
		if ( RND == 25 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Застряли? Служба 911 всегда к вашим услугам!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Stuck? Service 911 is always at your service! ";
			}
		}
		if ( RND == 26 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Закончился бензин? Служба 911 к вашим услугам!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Is the gasoline over? Service 911 is at your service! ";
			}
		}
		if ( RND == 27 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Сломался движок? Служба 911 к вашим услугам!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Broke the engine? Service 911 is at your service!";
			}
		}
		// Index 28: the English text uses "STO" where neighboring tips spell out "Service
		// Station". It is shown exactly as written.
		if ( RND == 28 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Если вы видите сообщение, чтобы двигатель неисправен, скорее посетите СТО!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: If you see a message for the engine to malfunction, please visit STO!" ;
			}
		}
		// Index 29 concerns driver fatigue.
		if ( RND == 29 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Следите за уровнем усталости, есть вероятность, что вы уснете за рулем!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Watch for the level of fatigue, there is a chance that you will fall asleep at the wheel!" ;
			}
		}
		// Index 30: damage affects handling.
		if ( RND == 30 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Каждое повреждение грузовика может сказаться на управление! Будьте аккуратны!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Every damage to the truck can affect the control! Be careful!" ;
			}
		}
		// Index 31 links damage-free delivery to a license.
		if ( RND == 31 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Доставьте груз без повреждений, чтобы получить шанс на лицензию!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Deliver the cargo without damage to get a license!" ;
			}
		}
		// Index 32 mentions the bribe skill for illegal cargo.
		if ( RND == 32 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Поймала полиция с нелегальным грузом? Получите навык взятка, чтобы избежать ареста!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Caught the police with illegal cargo? Get a bribe to avoid arrest!" ;
			}
		}
		// Index 33 concerns water depth. The English string contains a non-Latin character in
		// "cargo", which the font must be able to render.
		if ( RND == 33 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Следите за уровнем воды! Утопив грузовик, вы провалите доставку груза!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Watch the water level! Drowning the truck, you fail delivery of the сargo!" ;
			}
		}
		// Index 57 is also out of order, and it is the highest value Range can return. If the
		// bound is raised without adding blocks, the new indices match no block, and the Text
		// keeps whatever it showed before.
		if ( RND == 57 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Надоел режим карьера? В игре есть множество других режимов! Попробуйте все!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Tired of a career mode? There are many other modes in the game! Try it all!" ;
			}
		}
		// Numbering resumes at 34 and runs in order to 55, the last block in the method.
		if ( RND == 34 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: В игре есть Фото режим, делайте красивые фотографии и отправляйте друзьям!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: The game has a Photo mode, take beautiful photos and send to friends!" ;
			}
		}
		// Index 35 points to the game goals in the main menu. Index 54 below points to current
		// goals in the career menu.
		if ( RND == 35 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Вы всегда можете посмотреть цели игры в главном меню!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: You can always see the goals of the game in the main menu!" ;
			}
		}
		if ( RND == 36 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: При повышении уровня вождения, вам открываются все новые и новые виды груза!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: With an increase in the level of driving, you will discover more and more types of cargo!" ;
			}
		}
		// Indices 37 and 38 warn about roadblocks during a chase and about explosive cargo.
		if ( RND == 37 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Если вы уходите от погони, будьте готовы к заставам на дороге!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: If you leave the chase, be ready for outposts on the road!" ;
			}
		}
		if ( RND == 38 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Будьте аккуратны доставляя опасный груз, он может взорваться!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Be careful when delivering a dangerous load, it can explode!" ;
			}
		}
		// Indices 39 and 47 both mention the MP3 player.
		if ( RND == 39 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Вы всегда можете слушать свою музыку в Mp3, купите магнитолу в СТО!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: You can always listen to your music in Mp3, buy a tape recorder in the Service Station!" ;
			}
		}
		if ( RND == 40 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: На дороге часто случаются аварии и другие ситуации, будьте аккуратны!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: On the road often there are accidents and other situations, be careful!" ;
			}
		}
		// Indices 41 to 43 cover property, owning a company and the company's nightly income
		// report.
		if ( RND == 41 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Покупайте недвижимость! Это отличная возможность получать пассивный доход!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Buy property! This is an excellent opportunity to receive passive income!" ;
			}
		}
		if ( RND == 42 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Вы можете открыть свою компанию! Чтобы получать дополнительный доход!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: You can open your company! To receive additional income!" ;
			}
		}
		if ( RND == 43 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Отчет о доходе вашей компании приходит в полночь!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Your company's income report comes at midnight!" ;
			}
		}
		// Index 44 ties fatigue to the eco-driving skill. Index 45 covers a second fuel tank.
		if ( RND == 44 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Быстро устаете? Улучшайте навык эко-вождения!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Quickly get tired? Improve the skill of eco-driving!" ;
			}
		}
		if ( RND == 45 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Мало одного бака горючего? Установите второй в СТО!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Few single fuel tank? Install the second in the Service Station!" ;
			}
		}
		// Index 46 points to the job center for hiring drivers.
		if ( RND == 46 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Посетите центр занятости, чтобы найти новых водителей!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Visit the job center to find new drivers!" ;
			}
		}
		if ( RND == 47 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Скучно? Включите радио или магнитолу MP3! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Bored? Turn on the radio or MP3 recorder!" ;
			}
		}
		// Indices 48 and 50 are feedback and cross-promotion messages rather than gameplay tips.
		if ( RND == 48 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Понравилась игра, но знаете как сделать ее еще лучше? Напишите нам! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Like the game, but do you know how to make it even better? Write to us!" ;
			}
		}
		// Index 49 links rust to visiting a wash.
		if ( RND == 49 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Появилась ржавчина? Пора посетить одну из моек! ";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: There was a rust? It's time to visit one of the washers!" ;
			}
		}
		if ( RND == 50 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Понравилась игра? Посмотрите другие наши игры!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Did you like the game? Look at our other games too!" ;
			}
		}
		// Indices 51 and 52 point to cruise control and the manual gearbox.
		if ( RND == 51 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Надоело жать кнопку газ? В игре есть функция круиз-контроль!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Tired of pressing the gas button? The game has a cruise control function!" ;
			}
		}
		if ( RND == 52 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: В игре есть выбор возможность включить ручную коробку передач!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: The game has the ability to turn on the manual gearbox!" ;
			}
		}
		// Index 53 warns about ice in the northern region.
		if ( RND == 53 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: В северном регионе будьте аккуратны проезжая по льду!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: In the northern region, be careful when driving on ice!" ;
			}
		}
		if ( RND == 54 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Проверяйте свои текущие цели в меню карьеры!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Check your current goals in the career menu!" ;
			}
		}
		// Index 55 is the last block. RND values without a block here, which are 56 and 57, are
		// handled earlier in the method.
		if ( RND == 55 ) 
		{
			if ( GAME.LANGUAGE == "RUSSIAN" )
			{
			gameObject.GetComponent<Text>().text = "Совет дня: Соберите все пазлы и получите эксклюзивную рамку!";
			}
			else
			{
			gameObject.GetComponent<Text>().text = "Tip of the day: Collect all the puzzles and get an exclusive frame!" ;
			}
		}
}
}
