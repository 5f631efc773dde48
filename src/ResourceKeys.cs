// Stand-in for the program's hidden string table. The strings behind the keys are not part of
// this project, so each member gives the key's number as text and nothing is decoded.
using System.Globalization;

public static class ResourceKeys {

    public static string Get(int key) {
        return key.ToString(CultureInfo.InvariantCulture);
    }

    public static string bdg(int key) {
        return Get(key);
    }

    public static string GetString(int key) {
        return Get(key);
    }

}
