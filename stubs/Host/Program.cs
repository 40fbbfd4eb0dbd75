// The start: runs the app on the Android stand-in, shows each screen as text and takes the user's actions from stdin.
using System.Text.Json;
using StandIn;

var settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json"))).RootElement;
foreach (string key in new[] { "APIServer", "AMCDN", "Azure", "APIKey", "AdminAPIKey" })
{
    CalnoVex.UI.SettingsController.Settings[key] = settings.GetProperty(key).GetString();
}
string data = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("DRADATO_DATA") ?? "appdata";
Device.Start(typeof(dradato.Resource).Assembly, Path.Combine(AppContext.BaseDirectory, "Resources"), data);
Device.PushPlayerId = "host-player";
int toastsSeen = 0, snackbarsSeen = 0, intentsSeen = 0;
Show();

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    try
    {
        switch (words[0])
        {
            case "tap": Device.Tap(words[1]); break;
            case "type": Device.Type(words[1], words.Length > 2 ? words[2] : ""); break;
            case "check": Device.Check(words[1]); break;
            case "item": Device.Item(words[1], int.Parse(words[2])); break;
            case "scroll": Device.Scroll(words[1], int.Parse(words[2])); break;
            case "menu": Device.Menu(words[1]); break;
            case "tab": Device.Tab(int.Parse(words[1])); break;
            case "button": Device.Button(words[1]); break;
            case "back": Device.Back(); break;
            case "show": break;
            case "net":
                Device.NetworkAvailable = words[1] == "on";
                Device.SendConnectivityBroadcast();
                break;
            case "push": Device.DeliverPush(line.Trim().Substring(4)); break;
            case "google": Device.GoogleAccount = words.Length > 1 ? words[1] : null; break;
            case "pick": Device.PickedImagePath = words.Length > 1 ? line.Trim().Substring(5) : null; break;
            case "quit": Device.Stop(); return;
            default:
                Console.WriteLine("commands: tap ID | type ID TEXT | check ID | item ID N | scroll ID N | menu ITEM-ID | tab N | button positive|negative|snackbar | back | show | net off|on | push JSON | google [EMAIL] | pick [IMAGE-PATH] | quit");
                continue;
        }
    }
    catch (Exception ex)
    {
        Console.WriteLine("! " + ex.Message);
    }
    Show();
}
Device.Stop();

void Show()
{
    Device.WaitIdle();
    Console.Write(Device.Dump());
    toastsSeen = PrintNew("toast", Device.Toasts, toastsSeen);
    snackbarsSeen = PrintNew("snackbar", Device.Snackbars, snackbarsSeen);
    intentsSeen = PrintNew("outside app", Device.ExternalIntents, intentsSeen);
    Console.WriteLine();
}

static int PrintNew<T>(string what, List<T> list, int seen)
{
    lock (list)
    {
        foreach (T item in list.Skip(seen))
        {
            Console.WriteLine(what + ": " + item);
        }
        return list.Count;
    }
}
