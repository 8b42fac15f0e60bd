/*
 * Fills the trip-result panel each time it is enabled. It turns PASSENGER_SERVICE.PASSENGER_STATUS
 * into a whole-number comfort percentage, shows the static MONEY payout and that percentage, and
 * credits MONEY to GAME.PLAYER_MONEY. It then resets the status to 0 and picks a Russian or
 * English closing line by comfort band. The reset also ends the drop-off, since PASSENGER_FINISH
 * destroys its marker once the status reads 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class PASSENGER_COMPLETE : MonoBehaviour
{
    public static int MONEY;
    public UnityEngine.UI.Text TEXT_ITOG;
    public UnityEngine.UI.Text MONEY_;
    public UnityEngine.UI.Text COMFORT_;
    private int comfort;

    private void OnEnable()
    {
        // Status is scaled by 10000, rounded, then integer-divided by 100, which drops the
        // fraction: 0.8765 gives 8765 and then 87.
        comfort = (int)Mathf.Round(PASSENGER_SERVICE.PASSENGER_STATUS * 10000f) / 100;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MONEY_.text = MONEY + " Руб";
        }
        else
        {
            MONEY_.text = MONEY + " Rub";
        }
        // Recomputed from the still-unchanged status, so it matches comfort, for example 87 %.
        COMFORT_.text = (int)Mathf.Round(PASSENGER_SERVICE.PASSENGER_STATUS * 10000f) / 100 + " %";
        GAME.PLAYER_MONEY += MONEY;
        // The status must be read before this reset, because comfort and the percentage text both
        // come from it.
        PASSENGER_SERVICE.PASSENGER_STATUS = 0f;
        // Bands are tested from the top and the first match returns, so 87 lands in the >79 line.
        // Exactly 100 has its own line, values above 100 fall to the >89 line and negatives reach
        // the last one.
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            if (comfort == 100)
            {
                TEXT_ITOG.text = "Это было великолепно! Вы лучший водитель, что мне повстречался! Удачи! ";
                return;
            }
            if (comfort > 89)
            {
                TEXT_ITOG.text = "Спасибо! Вы прекрасный водитель, мне очень понравилась поездка! Удачи!";
                return;
            }
            if (comfort > 79)
            {
                TEXT_ITOG.text = "Хорошо, было комфортно, вот ваши  деньги как и обещал!";
                return;
            }
            if (comfort > 69)
            {
                TEXT_ITOG.text = "Спасибо, что помогли добраться, было весело! Удачи вам! ";
                return;
            }
            if (comfort > 59)
            {
                TEXT_ITOG.text = "Круто, почти без проблем доехали! Спасибо!";
                return;
            }
            if (comfort > 49)
            {
                TEXT_ITOG.text = "Хорошо, были неприятные моменты, но в целом хорошее вождение!";
                return;
            }
            if (comfort > 39)
            {
                TEXT_ITOG.text = "Неплохо, но я надеялся будет более спокойная дорога! Пока!";
                return;
            }
            if (comfort > 29)
            {
                TEXT_ITOG.text = "Ужасное вождение, но договор есть договор! Вот ваши деньги!";
                return;
            }
            if (comfort > 19)
            {
                TEXT_ITOG.text = "Вы первый раз за рулем? В следующий раз пойду пешком! ";
                return;
            }
            if (comfort > 9)
            {
                TEXT_ITOG.text = "Ужасно! Моя голова просто раскалывается.... ";
                return;
            }
            // Reached only when comfort is below 10, so this test always holds here.
            if (comfort < 10)
            {
                TEXT_ITOG.text = "У меня просто нет слов, бросайте водить, это не ваше!";
                return;
            }
        }
        else
        {
            // Same bands as the Russian branch, with English text.
            if (comfort == 100)
            {
                TEXT_ITOG.text = "That was awesome! You are the best driver that I met! Good luck!";
                return;
            }
            if (comfort > 89)
            {
                TEXT_ITOG.text = "Thank you! You are a wonderful driver, I really liked the trip! Good luck!";
                return;
            }
            if (comfort > 79)
            {
                TEXT_ITOG.text = "Well, it was comfortable, that's how you promised your money!";
                return;
            }
            if (comfort > 69)
            {
                TEXT_ITOG.text = "Thank you for helping us, it was fun! Good luck to you! ";
                return;
            }
            if (comfort > 59)
            {
                TEXT_ITOG.text = "Cool, almost no problem arrived! Thank you!";
                return;
            }
            if (comfort > 49)
            {
                TEXT_ITOG.text = "Well, there were unpleasant moments, but overall good driving!";
                return;
            }
            if (comfort > 39)
            {
                TEXT_ITOG.text = "Not bad, but I was hoping there would be a quieter road! Till!";
                return;
            }
            if (comfort > 29)
            {
                TEXT_ITOG.text = "Awesome driving, but a contract is an agreement! Here's your money!";
                return;
            }
            if (comfort > 19)
            {
                TEXT_ITOG.text = "Is this your first time driving? Next time I'll walk!";
                return;
            }
            if (comfort > 9)
            {
                TEXT_ITOG.text = "It's terrible! My head just splits ....";
                return;
            }
            if (comfort < 10)
            {
                TEXT_ITOG.text = "I just do not have words, give up driving, it's not yours!";
                return;
            }
        }
    }
}
