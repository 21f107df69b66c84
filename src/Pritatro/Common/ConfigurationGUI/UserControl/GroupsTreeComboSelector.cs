using System;
using System.Windows;
using System.Windows.Controls;
using Pritatro.CommonCPS.Server.EntityModel;

namespace Pritatro.Common.ConfigurationGUI.UserControl
{
    /// <summary>
    /// Drop-down of the management server's radio groups (ItemsSource: the groups). The chosen
    /// group is exposed as its UUID text in SelectedGroupUuid; an empty or unknown UUID selects
    /// nothing.
    /// </summary>
    public class GroupsTreeComboSelector : ComboBox
    {
        public static readonly DependencyProperty SelectedGroupUuidProperty =
            DependencyProperty.Register(nameof(SelectedGroupUuid), typeof(string), typeof(GroupsTreeComboSelector),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((GroupsTreeComboSelector)d).SelectGroup((string)e.NewValue)));

        public GroupsTreeComboSelector()
        {
            DisplayMemberPath = nameof(Group.Name);
        }

        public string SelectedGroupUuid
        {
            get { return (string)GetValue(SelectedGroupUuidProperty); }
            set { SetValue(SelectedGroupUuidProperty, value); }
        }

        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            SelectGroup(SelectedGroupUuid);
        }

        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            SelectGroup(SelectedGroupUuid);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // The text is only replaced for another group, so a UUID written in other letter case
            // does not count as a change.
            var group = SelectedItem as Group;
            Guid current;
            if (group != null && !(Guid.TryParse(SelectedGroupUuid, out current) && current == group.Uuid))
            {
                SelectedGroupUuid = group.Uuid.ToString();
            }
        }

        private void SelectGroup(string uuid)
        {
            Guid wanted;
            Guid.TryParse(uuid, out wanted);
            foreach (object item in Items)
            {
                var group = item as Group;
                if (group != null && group.Uuid == wanted)
                {
                    SelectedItem = group;
                    return;
                }
            }
            SelectedItem = null;
        }
    }
}
