/*
 * Holds one level record's user name, level code, given name, stars and played field.
 */
using UnityEngine;

public class LVO : Object
{
    public string uname = "dummyUname";
    public string levelcode = "dummyLeveName";
    public string level_name = "namebyuser";
    public int stars = 5;
    public string played = "111";
}
