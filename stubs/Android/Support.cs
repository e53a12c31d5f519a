// Stand-in for the Android support libraries (v4 fragments and ContextCompat, v7 AppCompat,
// Toolbar, RecyclerView and SearchView, the design library's widgets), written for this project.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        /// <summary>Only while the fragment is attached to its activity.</summary>
        public Resources Resources => Activity?.Resources
            ?? throw new InvalidOperationException($"Fragment {GetType().Name} not attached to a context.");

        public View View { get; internal set; }

        internal bool IsResumedState { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public void RequestPermissions(string[] permissions, int requestCode) =>
            Activity.Device.RequestPermissions(permissions, results => OnRequestPermissionsResult(requestCode, permissions, results));
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity()
        {
            SupportFragmentManager = new FragmentManager(this);
        }

        public FragmentManager SupportFragmentManager { get; }

        internal override void ResumeFragments() => SupportFragmentManager.ForEach(SupportFragmentManager.Resume);

        internal override void PauseFragments() => SupportFragmentManager.ForEach(SupportFragmentManager.Pause);

        internal override void DestroyFragments() => SupportFragmentManager.ForEach(SupportFragmentManager.Remove);
    }

    /// <summary>Fragments follow their activity: resumed with it, paused with it, destroyed with it.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;
        private readonly List<(int ContainerId, Fragment Fragment)> _fragments = new List<(int, Fragment)>();

        internal FragmentManager(FragmentActivity activity) => _activity = activity;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal void ForEach(Action<Fragment> action)
        {
            foreach (var (_, fragment) in _fragments.ToList())
            {
                action(fragment);
            }
        }

        /// <summary>As on a phone, a committed transaction runs once the current UI work is done.</summary>
        internal void Commit(List<(int ContainerId, Fragment Fragment)> replacements) => _activity.Device.Post(() =>
        {
            if (_activity.State == LifecycleState.Destroyed) return;

            foreach (var (containerId, fragment) in replacements)
            {
                foreach (var (_, old) in _fragments.Where(f => f.ContainerId == containerId).ToList())
                {
                    Remove(old);
                }

                Add(containerId, fragment);
            }
        }, 0);

        private void Add(int containerId, Fragment fragment)
        {
            var container = _activity.FindViewById<ViewGroup>(containerId)
                ?? throw new ArgumentException($"No view found for id 0x{containerId:x} for fragment {fragment.GetType().Name}");
            fragment.Activity = _activity;
            _fragments.Add((containerId, fragment));
            fragment.OnCreate(null);
            fragment.View = fragment.OnCreateView(_activity.LayoutInflater, container, null);
            if (fragment.View != null)
            {
                container.AddView(fragment.View);
                fragment.OnViewCreated(fragment.View, null);
            }

            if (_activity.State == LifecycleState.Resumed)
            {
                Resume(fragment);
            }
        }

        internal void Remove(Fragment fragment)
        {
            Pause(fragment);
            if (fragment.View != null)
            {
                fragment.OnDestroyView();
                fragment.View.Parent?.RemoveView(fragment.View);
                fragment.View = null;
            }

            fragment.OnDestroy();
            fragment.Activity = null;
            _fragments.RemoveAll(f => f.Fragment == fragment);
        }

        internal void Resume(Fragment fragment)
        {
            if (fragment.IsResumedState) return;

            fragment.OnResume();
            fragment.IsResumedState = true;
        }

        internal void Pause(Fragment fragment)
        {
            if (!fragment.IsResumedState) return;

            fragment.OnPause();
            fragment.IsResumedState = false;
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<(int, Fragment)> _replacements = new List<(int, Fragment)>();

        internal FragmentTransaction(FragmentManager manager) => _manager = manager;

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _replacements.Add((containerViewId, fragment));
            return this;
        }

        /// <summary>
        /// Always 0 in this stub; Android returns the back stack entry's id, or a negative number
        /// when the transaction was not added to the back stack.
        /// </summary>
        public int Commit()
        {
            _manager.Commit(_replacements);
            return 0;
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) =>
            context.Device.IsGranted(permission) ? Permission.Granted : Permission.Denied;

        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        /// <summary>Null until a toolbar is set as the action bar.</summary>
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) => SupportActionBar = new ActionBar(toolbar);
    }

    public class ActionBar : Java.Lang.Object
    {
        private readonly Android.Support.V7.Widget.Toolbar _toolbar;

        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar) => _toolbar = toolbar;

        /// <summary>The up arrow shows on the toolbar.</summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => _toolbar.ShowsUpArrow = showHomeAsUp;
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Drawable NavigationIcon { get; set; }

        internal bool ShowsUpArrow { get; set; }

        internal override string Describe() => (ShowsUpArrow ? " up-arrow" : "") + base.Describe();
    }

    /// <summary>A search icon and the query field, as the search view holds them on a phone.</summary>
    public class SearchView : LinearLayout
    {
        private bool _iconified = true;

        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            AddView(new ImageView(context));
            QueryField = new EditText(context) { Visibility = ViewStates.Gone };
            QueryField.TextChanged += (sender, e) => QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, e.Text));
            AddView(QueryField);
        }

        public string QueryHint
        {
            get => QueryField.Hint;
            set => QueryField.Hint = value;
        }

        public string Query => QueryField.Text;

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        /// <summary>Raised by the keyboard's search key, which the stand-in's keyboard lacks.</summary>
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        internal EditText QueryField { get; }

        internal override bool IsClickable => true;

        /// <summary>An iconified search view shows only its icon until it is tapped.</summary>
        public void SetIconifiedByDefault(bool iconified)
        {
            _iconified = iconified;
            QueryField.Visibility = iconified ? ViewStates.Gone : ViewStates.Visible;
        }

        public override bool RequestFocus() => QueryField.RequestFocus();

        internal override void PerformClick()
        {
            if (_iconified)
            {
                QueryField.Visibility = ViewStates.Visible;
            }

            QueryField.PerformClick();
        }

        internal override void Inflate(AttributeSet attrs)
        {
            base.Inflate(attrs);
            QueryHint = attrs.Text("queryHint");
            SetIconifiedByDefault(attrs.Get("iconifiedByDefault") != "false");
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText)
            {
                Handled = handled;
                NewText = newText;
            }

            public bool Handled { get; set; }

            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
        }
    }

    /// <summary>
    /// Shows every row of its adapter as a child view (nothing scrolls off); rows are built again
    /// on each change the adapter announces, reusing the holders of the same view type.
    /// </summary>
    public class RecyclerView : ViewGroup
    {
        private Adapter _adapter;
        private LayoutManager _layoutManager;
        private List<ViewHolder> _holders = new List<ViewHolder>();

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            _layoutManager = layout;
            DataSetChanged();
        }

        public void SetAdapter(Adapter adapter)
        {
            if (_adapter != null)
            {
                _adapter.RecyclerView = null;
            }

            _holders.Clear();
            RemoveAllViews();
            _adapter = adapter;
            if (_adapter != null)
            {
                _adapter.RecyclerView = this;
            }

            DataSetChanged();
        }

        /// <summary>Every row is on the screen already.</summary>
        public void ScrollToPosition(int position)
        {
        }

        /// <summary>Without a layout manager a recycler view lays out nothing, as on a phone.</summary>
        private bool CanLayOut => _adapter != null && _layoutManager != null;

        internal void DataSetChanged()
        {
            if (!CanLayOut) return;

            var old = _holders;
            _holders = new List<ViewHolder>();
            RemoveAllViews();
            for (var position = 0; position < _adapter.ItemCount; position++)
            {
                var type = _adapter.GetItemViewType(position);
                var holder = position < old.Count && old[position]?.ItemViewType == type
                    ? old[position]
                    : old.FirstOrDefault(h => h?.ItemViewType == type);
                if (holder != null)
                {
                    old[old.IndexOf(holder)] = null;
                }

                Insert(position, holder);
            }
        }

        internal void ItemChanged(int position)
        {
            if (!CanLayOut) return;

            var holder = _holders[position];
            if (holder.ItemViewType != _adapter.GetItemViewType(position))
            {
                ItemRemoved(position);
                Insert(position, null);
                return;
            }

            _adapter.OnBindViewHolder(holder, position);
        }

        internal void ItemInserted(int position)
        {
            if (CanLayOut) Insert(position, null);
        }

        internal void ItemRemoved(int position)
        {
            if (!CanLayOut) return;

            RemoveView(_holders[position].ItemView);
            _holders.RemoveAt(position);
        }

        private void Insert(int position, ViewHolder holder)
        {
            var type = _adapter.GetItemViewType(position);
            if (holder == null)
            {
                holder = _adapter.OnCreateViewHolder(this, type);
                holder.ItemViewType = type;
            }

            _holders.Insert(position, holder);
            _adapter.OnBindViewHolder(holder, position);
            AddView(holder.ItemView, position);
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }

            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position) => 0;

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public void NotifyDataSetChanged() => RecyclerView?.DataSetChanged();

            public void NotifyItemChanged(int position) => RecyclerView?.ItemChanged(position);

            public void NotifyItemInserted(int position) => RecyclerView?.ItemInserted(position);

            public void NotifyItemRemoved(int position) => RecyclerView?.ItemRemoved(position);
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) => ItemView = itemView;

            public View ItemView { get; }

            internal int ItemViewType { get; set; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Vertical = 1;

        /// <summary>
        /// The orientation and reverseLayout are ignored in this stub; Android lays the rows out
        /// horizontally or from the end when asked.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
        }
    }
}

namespace Android.Support.Design.Widget
{
    public class BottomNavigationView : FrameLayout
    {
        private Menu _menu = new Menu(Enumerable.Empty<MenuItem>());
        private MenuItem _selected;

        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public IMenu Menu => _menu;

        public ColorStateList ItemTextColor { get; set; }

        public ColorStateList ItemIconTintList { get; set; }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        internal IReadOnlyList<MenuItem> Items => _menu.Items;

        /// <summary>The item becomes the selected one unless the handler declines it.</summary>
        internal void Select(MenuItem item)
        {
            var e = new NavigationItemSelectedEventArgs(true, item);
            NavigationItemSelected?.Invoke(this, e);
            if (e.Handled)
            {
                _selected = item;
            }
        }

        /// <summary>The items of app:menu="@menu/NAME"; the first is selected.</summary>
        internal override void Inflate(AttributeSet attrs)
        {
            base.Inflate(attrs);
            var menu = attrs.Reference("menu");
            if (menu == null) return;

            var resources = attrs.Resources;
            _menu = new Menu(resources.Xml("menu", resources.IdOf("menu", menu)).Elements("item").Select(e => new MenuItem(e, resources)));
            _selected = _menu.Items.FirstOrDefault();
        }

        internal override string Describe() =>
            string.Concat(Items.Select(i => i == _selected ? $" [{i.IdName} \"{i.Title}\"]" : $" {i.IdName} \"{i.Title}\"")) + base.Describe();

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }

            public IMenuItem Item { get; }
        }
    }

    public class TabLayout : FrameLayout
    {
        private readonly List<Tab> _tabs = new List<Tab>();
        private Tab _selected;

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        internal IReadOnlyList<Tab> Tabs => _tabs;

        public Tab NewTab() => new Tab();

        /// <summary>The first tab added is selected.</summary>
        public void AddTab(Tab tab)
        {
            tab.Position = _tabs.Count;
            _tabs.Add(tab);
            if (_tabs.Count == 1)
            {
                Select(tab);
            }
        }

        public void RemoveAllTabs()
        {
            _tabs.Clear();
            _selected = null;
        }

        /// <summary>Choosing the selected tab again selects nothing new.</summary>
        internal void Select(Tab tab)
        {
            if (tab == _selected) return;

            _selected = tab;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }

        internal override string Describe() =>
            string.Concat(_tabs.Select(t => t == _selected ? $" [{t.Text}]" : $" \"{t.Text}\"")) + base.Describe();

        public class Tab : Java.Lang.Object
        {
            public int Position { get; internal set; }

            public string Text { get; private set; }

            public Tab SetText(string text)
            {
                Text = text;
                return this;
            }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) => Tab = tab;

            public Tab Tab { get; }
        }
    }

    /// <summary>Its hint is its own, or else the hint of the field inside.</summary>
    public class TextInputLayout : LinearLayout
    {
        private string _hint;

        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Hint
        {
            // The field keeps its own hint here and the layout only reads it; Android's
            // TextInputLayout takes the field's hint over when the field is added and clears it on
            // the field.
            get => _hint ?? Children.OfType<EditText>().FirstOrDefault()?.Hint;
            set => _hint = value;
        }

        internal override void Inflate(AttributeSet attrs)
        {
            base.Inflate(attrs);
            _hint = attrs.Text("hint");
        }
    }

    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context) : base(context)
        {
        }

        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// The defStyleAttr is ignored in this stub; Android applies the style that this attribute
        /// names.
        /// </summary>
        public TextInputEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs)
        {
        }
    }
}
