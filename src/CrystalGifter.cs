/*
 * Grants a crystal gift several times a day, keeping the time of the last grant as DateTime ticks
 * in the PlayerPrefs key coins_gift. Awake seeds that stamp on the first run so a fresh install
 * shows no popup, schedules a daily repeating local notification for each gift hour, and then
 * checks for the popup. Update repeats that check every frame. The confirm popup appears once one
 * of today's gift hours has passed since the stamp. give adds the crystals to coins and moves the
 * stamp to now, which stops the popup.
 */
using System;
using UnityEngine;

/// <summary>
/// Регулярно выдает ГЕМЫ игроку. Периодичность - ежедневно в часы из <see cref="hoursOfGift" />. Показывает попап если из последней выдачи прошло достаточно времени
/// Количество выдаваемого можно менять в <see cref="amountOfCrystals" />
/// </summary>
public class CrystalGifter : MonoBehaviour
{
    public GameObject confirm;
    public int        amountOfCrystals = 100;
    public int[]      hoursOfGift = {10, 16, 22};
    
    public void Awake()
    {
        initFirstRun();
        scheduleNotifications();
        maybeShowPopup();
    }

    void initFirstRun()
    {
        var first = PlayerPrefs.GetInt("coins_gift_first", 1) == 1;
        if (first) {
            PlayerPrefs.SetString("coins_gift", System.DateTime.Now.Ticks.ToString());
            PlayerPrefs.SetInt("coins_gift_first", 0);
        }
    }

    public void give()
    {
        int tempCoins = PlayerPrefs.GetInt("coins");
        tempCoins += amountOfCrystals;
        PlayerPrefs.SetInt("coins", tempCoins);
        PlayerPrefs.SetString("coins_gift", System.DateTime.Now.Ticks.ToString());
    }

    void Update()
    {
        maybeShowPopup();
    }

    void maybeShowPopup()
    {
        var ticks = PlayerPrefs.GetString("coins_gift", "0");
        long time = Int64.Parse(ticks);
        var now = DateTime.Now;
        if (now.Ticks < time)
            return;

        for (int i = 0; i < hoursOfGift.Length; i++) {
            var d = new DateTime(now.Year, now.Month, now.Day, hoursOfGift[i], 0, 0);
            // Example with stamp 11:00, now 17:00 and hours 10, 16, 22: hour 10 is before the
            // stamp and hour 16 lies between the stamp and now, so the popup shows.
            if (d < now && d.Ticks > time) {
                confirm.SetActive(true);
                return;
            }
        }
    }

    void scheduleNotifications()
    {
        var n = DateTime.Now;
        for (int i = 0; i < hoursOfGift.Length; i++) {
            var d = new DateTime(n.Year, n.Month, n.Day, hoursOfGift[i], 0, 0);
            if (d.Ticks < n.Ticks) {
                d = d.AddDays(1);
            }
            LocalNotification.SendRepeatingNotification(i, d - n, TimeSpan.FromDays(1), "Fantasy Kingdom", "Take 100 crystals", new Color32(0xff, 0x44, 0x44, 0xff), true, true, true, "");
        }
    }
}
