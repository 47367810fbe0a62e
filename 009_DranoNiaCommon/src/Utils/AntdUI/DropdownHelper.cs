/*
 * Binds each dropdown item's text to a callback. Items are added both to the AntdUI dropdown and
 * to a parallel list, and a single ItemClick handler compares the clicked value with every stored
 * key. It then invokes each matching callback, passing it that key.
 */
using AntdUI;
using System;
using System.Collections.Generic;

namespace DranoNiaCommon.Utils.AntdUI
{
    public class DropdownHelper
    {
        Dropdown _dropdown;

        public DropdownHelper(Dropdown dropdown) : this(dropdown, [])
        {

        }

        List<KeyValuePair<string, Action<string>>> _actions = [];

        public DropdownHelper(Dropdown dropdown, List<KeyValuePair<string, Action<string>>> actions)
        {
            _dropdown = dropdown;
            foreach (var action in actions)
            {
                AddItem(action.Key, action.Value);
            }
            // Items from the constructor list are added before the handler is attached. Later
            // AddItem calls go through the same handler.
            dropdown.ItemClick += Dropdown_ItemClick;
        }

        private void Dropdown_ItemClick(object sender, ObjectNEventArgs e)
        {
            foreach (var item in _actions)
            {
                // Keys are not deduplicated, so if a key was added twice, both callbacks run for
                // one click.
                if (object.Equals(e.Value, item.Key))
                {
                    item.Value(item.Key);
                }
            }
        }

        public void AddItem(string key, Action<string> action)
        {
            _dropdown.Items.Add(new SelectItem(key));
            _actions.Add(new KeyValuePair<string, Action<string>>(key, action));
        }
    }
}
