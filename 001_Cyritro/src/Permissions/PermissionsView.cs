/*
 * Fragment that lists all permissions from the permission manager, with a grant button per item, a
 * grant-all button and a done button. Every permission callback calls NotifyChanged, which
 * refreshes the rows and the button states. Grant all requests the permissions one after another;
 * each request is started from the previous one's callback. Done raises GrantAllComplete and
 * closes the fragment, and it is enabled only when every required permission is granted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Android.OS;
using Cyritro.Views;

namespace Cyritro.Permissions
{
    public class PermissionsView : BaseFragment
    {
        private LayoutInflater inflater;
        private TextView headerTextView;
        private Button grantAllButton;
        private Button doneButton;
        private ListView permissionsListView;
        private PermissionsAdapter permissionsAdapter;
        private List<IPermission> permissions;

        public event EventHandler GrantAllComplete;

        public PermissionsView() : base(ViewConst.Permissions, "Permissions")
        {
            IsTopLevel = false;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = false;
            SetTitle(GetString(Resource.String.permissions_app_name_title));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.inflater = inflater;
            View view = inflater.Inflate(Resource.Layout.PermissionsWidget, container, false);

            string appName = GetString(Resource.String.app_name);
            string headerText = GetString(Resource.String.permissions_header_text);

            headerTextView = view.FindViewById<TextView>(Resource.Id.HeaderText);
            headerTextView.SetText(string.Format(headerText, appName), TextView.BufferType.Normal);

            grantAllButton = view.FindViewById<Button>(Resource.Id.GrantAll);
            grantAllButton.Click += GrantAllButton_Click;

            doneButton = view.FindViewById<Button>(Resource.Id.Done);
            doneButton.Click += DoneButton_Click;

            permissionsListView = view.FindViewById<ListView>(Resource.Id.Permissions);
            permissionsAdapter = new PermissionsAdapter(Context, Resource.Layout.PermissionListEntry, PermissionManager.This.Permissions, GrantPermission);
            permissionsListView.Adapter = permissionsAdapter;

            SetButtonStates();

            return view;
        }

        private void SetButtonStates()
        {
            bool hasRequired = PermissionManager.This.HasAllRequiredPermissions();
            bool hasOptional = PermissionManager.This.HasAllOptionalPermissions();

            // Grant all stays enabled until both the required and the optional permissions are all
            // granted.
            grantAllButton.Enabled = !(hasOptional && hasRequired);
            doneButton.Enabled = hasRequired;
        }

        private void GrantPermission(object sender, EventArgs e)
        {
            Button button = sender as Button;
            // Reads the permission code the adapter stored in the button's Tag.
            int permissionCode = (int)button.Tag;

            PermissionManager.This.HasPermission(permissionCode, true, () => NotifyChanged(), () => NotifyChanged());
        }

        private void GrantAllButton_Click(object sender, EventArgs e)
        {
            // Sorting on the text of IsRequiredToRun in descending order puts "True" before
            // "False", so required permissions are requested first.
            permissions = PermissionManager.This.Permissions.Values.OrderByDescending(p => p.IsRequiredToRun.ToString()).ToList();
            if (permissions.Any())
                RequestPermission(0);
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            GrantAllComplete?.Invoke(this, new EventArgs());
            Finish();
        }

        /// <summary>
        /// The recursion ends once idx reaches the list count.
        /// </summary>
        private void RequestPermission(int idx)
        {
            if (idx >= permissions.Count)
            {
                return;
            }

            // The same action serves both outcomes, so a denial refreshes the view and still moves
            // on to the next permission.
            Action action = () =>
            {
                NotifyChanged();
                RequestPermission(idx + 1);
            };

            permissions[idx].HasPermission(true, action, action);
        }

        public void NotifyChanged()
        {
            permissionsAdapter.NotifyDataSetChanged();
            SetButtonStates();
        }
    }
}
