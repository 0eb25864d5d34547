/*
 * Scripts the Config dialog reached by app.Explore(3, 2) to add a menu, an item and two actions,
 * each action being edited in a separate Edit picker. The state stored in Config's private static
 * menus list is then read by reflection. A second Explore opens Config again to check that the
 * list boxes show the same menu, item and action texts.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MaxTool.GK7000;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// User › Setup Touchscreen: a menu with an item whose actions are chosen in the action picker
    /// (GK7000.Edit) and kept when the set-up is opened again.
    /// </summary>
    public class TouchscreenSetupTests
    {
        [Fact]
        public void ItemActionsChosenInThePickerAreKept()
        {
            Ui.Run(() =>
            {
                using (var app = App.Start())
                {
                    Form1.ConfigVars[0].Adres = 'A'; Form1.ConfigVars[0].Type = 0;
                    Form1.UitgangVars[0].Omschrijving = "Lamp living"; Form1.UitgangVars[0].Groep = 0;
                    // Records whether OK is enabled after a group is chosen but before a
                    // description; the test requires it to be disabled.
                    bool okWithoutDescription = true;
                    // Each Edit dialog dequeues the next script, so the first picker fills in
                    // action 0 and the second only presses OK. A third picker would find the queue
                    // empty and throw.
                    var edits = new System.Collections.Generic.Queue<System.Action<Form>>();
                    edits.Enqueue(e =>
                    {
                        Ui.Get<ComboBox>(e, "cmbGroep").SelectedItem = "Groep 1";
                        okWithoutDescription = Ui.Get<Button>(e, "btnOK").Enabled;
                        Ui.Get<ComboBox>(e, "cmbOmschrijving").SelectedItem = "Lamp living";
                        Ui.Get<RadioButton[]>(e, "rbType")[1].Checked = true;             // Verbruiker
                        Ui.Get<TextBox>(e, "txbNaam").Text = "Lamp";
                        Ui.Click(e, "btnOK");
                    });
                    // An action closed without choices is stored with adres 0 and type 99 and
                    // listed as "Geen actie".
                    edits.Enqueue(e => Ui.Click(e, "btnOK"));                               // left at "Geen actie"
                    Dialogs.Handlers["Edit"] = e => Modal.Later(e, () => edits.Dequeue()(e));
                    Dialogs.Handlers["Config"] = c => Modal.Later(c, () =>
                    {
                        Ui.Click(c, "btnMenuToevoegen");
                        Ui.Get<TextBox>(c, "txbMenuTekst").Text = "Woonkamer";
                        Ui.Click(c, "btnItemToevoegen");
                        Ui.Get<TextBox>(c, "txbRuimte").Text = "Living";
                        // Both actions are added before editing; the SelectedIndex set before each
                        // btnActieEdit fixes which action each queued script edits.
                        Ui.Click(c, "btnActieToevoegen");
                        Ui.Click(c, "btnActieToevoegen");
                        Ui.Get<ListBox>(c, "lbActie").SelectedIndex = 0;
                        Ui.Click(c, "btnActieEdit");
                        Ui.Get<ListBox>(c, "lbActie").SelectedIndex = 1;
                        Ui.Click(c, "btnActieEdit");
                        Ui.Click(c, "btnSluiten");
                    });
                    Modal.Failure = null;
                    app.Explore(3, 2);
                    if (Modal.Failure != null) throw Modal.Failure;
                    Assert.False(okWithoutDescription);
                    // menus is a private static field of Config, so it is read through reflection
                    // and handled as a plain IList.
                    var menuList = (System.Collections.IList)typeof(Config).GetField("menus", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                    var item = ((System.Collections.IList)Ui.Get<object>(menuList[0], "item"))[0];
                    var acts = Ui.Get<System.Collections.Generic.List<action>>(item, "action");
                    // 65 is 'A' from ConfigVars[0], actie 2 comes from the picker, and type 1 is
                    // the second radio button.
                    Assert.Equal(new object[] { 65, 0, 2, 1, "Lamp" }, new object[] { acts[0].adres, acts[0].uitgang, acts[0].actie, acts[0].type, acts[0].naam });
                    Assert.Equal(new object[] { 0, 99 }, new object[] { acts[1].adres, acts[1].type });

                    string[] menus = null, items = null, actions = null;
                    // The replaced handler only reads the three list boxes, so the second Explore
                    // shows what Config reloads from its stored menus.
                    Dialogs.Handlers["Config"] = c => Modal.Later(c, () =>
                    {
                        menus = Ui.Get<ListBox>(c, "lbMenu").Items.Cast<string>().ToArray();
                        items = Ui.Get<ListBox>(c, "lbItem").Items.Cast<string>().ToArray();
                        actions = Ui.Get<ListBox>(c, "lbActie").Items.Cast<string>().ToArray();
                        Ui.Click(c, "btnSluiten");
                    });
                    app.Explore(3, 2);
                    if (Modal.Failure != null) throw Modal.Failure;
                    Assert.Equal(new[] { "Woonkamer" }, menus);
                    Assert.Equal(new[] { "Living (0)" }, items);
                    Assert.Equal(new[] { "Lamp", "Geen actie" }, actions);
                    Assert.Empty(app.Errors);
                }
            });
        }
    }
}
