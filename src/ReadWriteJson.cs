/*
 * Plain data holders: a string list and a single achievement integer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class DataAchievementJson
{
    public List<string> data;
}
public class AchievementGet1Group
{
    public int AchievementGet1;
}
