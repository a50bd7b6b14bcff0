/*
 * Holds the saved styles browser preferences and the preview settings for each style, all of which
 * can be written to and read from XElement. StyleSetting keeps one style class's view direction,
 * size option, background color and file hint. Values left unset are derived lazily from the
 * class's preview shape setting, and changes raise PropertyChanged. Its Parameter combines these
 * into a cached StylePreviewParameter whose size comes from GetPreviewSize, and any change to an
 * input clears that cache. StylesBrowserSettings keys StyleSettings by style class name and
 * records the default context; a load either replaces that state or adds to it without overriding
 * existing entries.
 */
using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Resources;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;

namespace Autodesk.Aec.Windows.Data
{
    /// <summary>
    /// Base class for StyleSetting.
    /// </summary>
    internal abstract class StyleSettingBase : INotifyPropertyChanged
    {
        /// <summary>
        /// ToXElement and LoadFromXElement form a round trip; isSupplementary lets an
        /// implementation add to existing state instead of replacing it.
        /// </summary>
        public abstract XElement ToXElement();
        public abstract void LoadFromXElement(XElement element, bool isSupplementary);
        public event PropertyChangedEventHandler PropertyChanged;

        protected StyleSettingBase()
        {
        }
        protected virtual void Notify(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        /// <summary>
        /// Because T is a reference type, == compares references, so an equal but distinct object
        /// is still assigned and counted as a change. Returns true when the member was replaced; no
        /// notification is raised here.
        /// </summary>
        protected bool SetPropertyValue<T>(ref T member, T value) where T : class
        {
            if (value == member)
            {
                return false;
            }
            member = value;
            return true;
        }
        /// <summary>
        /// Looks the class up by name in the runtime class dictionary; the as cast yields null when
        /// the name is not registered, and callers treat that as an unknown class.
        /// </summary>
        protected static RXClass GetClass(string className)
        {
            // DotNetResolutions.ActiveDrawingDatabase.ClassDictionary 是永远的null
            return SystemObjects.ClassDictionary.At(className) as RXClass;
        }
    }

    internal struct StylePreivewSize
    {
        public uint Width { get; set; }
        public uint Height { get; set; }
    }

    /// <summary>
    /// One allowed preview view for a style: its direction and its width-to-height ratio, which
    /// GetPreviewSize uses to derive the preview height.
    /// </summary>
    internal struct StylePreivewShape
    {
        public static ViewDirectionMode TopView = ViewDirectionMode.Top;
        public static ViewDirectionMode BottomView = ViewDirectionMode.Bottom;
        public static ViewDirectionMode LeftView = ViewDirectionMode.Left;
        public static ViewDirectionMode RightView = ViewDirectionMode.Right;
        public static ViewDirectionMode FrontView = ViewDirectionMode.Front;
        public static ViewDirectionMode BackView = ViewDirectionMode.Back;
        public static ViewDirectionMode SEView = ViewDirectionMode.IsoSE;
        public static ViewDirectionMode SWView = ViewDirectionMode.IsoSW;
        public static ViewDirectionMode NEView = ViewDirectionMode.IsoNE;
        public static ViewDirectionMode NWView = ViewDirectionMode.IsoNW;

        public ViewDirectionMode ViewDirection { get; set; }
        public uint Ratio { get; set; }     // Ratio = Width/Height
    }

    internal class StyleSetting : StyleSettingBase, IStyleSetting
    {
        /// <summary>
        /// These names double as the XML attribute names in ToXElement and LoadFromXElement, so
        /// renaming one of the properties changes the saved format and stops older XML from
        /// loading.
        /// </summary>
        const string PropNameStyleClass = nameof(StyleClass);
        const string PropNameWidth = nameof(Width);
        const string PropNameHeight = nameof(Height);
        const string PropNameViewDirectionMode = nameof(ViewDirectionMode);
        const string PropNameBackgroundColor = nameof(BackgroundColor);
        const string PropNameSizeOption = nameof(SizeOption);
        const string PropNamePreviewParam = nameof(Parameter);
        const string PropNameStyleFileHint = nameof(StyleFileHint);
        public const string XElementName = "StylePreviewSetting";

        private static ColorConverter colorConverter = new ColorConverter();
        /// <summary>
        /// Used whenever no background color has been set or loaded.
        /// </summary>
        public static Color DefaultBackgroundColor = Color.FromColorIndex(ColorMethod.None, 257);

        /// <summary>
        /// A null field means "not chosen yet". The getters fill these fields lazily from the shape
        /// setting, and a null mPreviewParam means Parameter must be rebuilt.
        /// </summary>
        StylePreviewSizeOption? mSizeOption;
        ViewDirectionMode? mViewDir;
        Color mBkColor;
        RXClass mStyleClass;

        StylePreviewParameter? mPreviewParam;

        StylePreivewShapeSetting mShapeSetting;
        string mStyleFileHint;

        public StyleSetting()
        {
        }
        public override void LoadFromXElement(XElement element, bool isSupplementary = false)
        {
            // The StyleClass, ViewDirectionMode, SizeOption and BackgroundColor attributes are
            // required: a missing one makes Attribute return null and .Value throws, and an
            // unknown enum name makes Enum.Parse throw. An unregistered class name leaves
            // StyleClass null, which StylesBrowserSettings uses to skip the entry.
            StyleClass = GetClass(element.Attribute(PropNameStyleClass).Value);
            ViewDirectionMode = (ViewDirectionMode)Enum.Parse(typeof(ViewDirectionMode), element.Attribute(PropNameViewDirectionMode).Value);
            SizeOption = (StylePreviewSizeOption)Enum.Parse(typeof(StylePreviewSizeOption), element.Attribute(PropNameSizeOption).Value);
            var str = element.Attribute(PropNameBackgroundColor).Value;
            // An empty color string keeps the current background, which falls back to
            // DefaultBackgroundColor.
            if (!string.IsNullOrEmpty(str))
            {
                BackgroundColor = colorConverter.ConvertFromString(str) as Color;
            }
            // StyleFileHint is optional and written only when non-empty, so when it is absent the
            // current hint is kept.
            var attr = element.Attribute(PropNameStyleFileHint);
            if (attr != null && !string.IsNullOrEmpty(attr.Value))
            {
                StyleFileHint = attr.Value;
            }
        }

        public override XElement ToXElement()
        {
            var element = new XElement(XElementName);
            // StyleClass must be set, since its Name is written unconditionally. The other values
            // go through their getters, so derived defaults are written when they were never set.
            element.Add(new XAttribute(PropNameStyleClass, StyleClass.Name));
            element.Add(new XAttribute(PropNameViewDirectionMode, ViewDirectionMode));
            element.Add(new XAttribute(PropNameSizeOption, SizeOption));
            element.Add(new XAttribute(PropNameBackgroundColor, colorConverter.ConvertToString(BackgroundColor)));
            if (!string.IsNullOrEmpty(StyleFileHint))
            {
                element.Add(new XAttribute(PropNameStyleFileHint, StyleFileHint));
            }
            return element;
        }

        public StylePreviewParameter Parameter
        {
            get
            {
                // just to recalculate PreviewSize
                if (!mPreviewParam.HasValue)
                {
                    // Built only when the cache is empty, which Notify forces after any change to
                    // the direction, size option, class or background.
                    var size = GetPreviewSize(ViewDirectionMode, SizeOption);
                    mPreviewParam = new StylePreviewParameter()
                    {
                        ViewDirectionMode = ViewDirectionMode,
                        BackgroundColor = BackgroundColor,
                        StyleClass = StyleClass,
                        Width = size.Width,
                        Height = size.Height,
                    };
                }
                return mPreviewParam.Value;
            }
        }
        public bool IsPreviewAvailable
        {
            get
            {
                // A preview needs a shape setting for the class whose AvailableSizeOptions is not
                // None.
                return ShapeSetting != null && ShapeSetting.AvailableSizeOptions != StylePreviewSizeOption.None;
            }
        }

        private StylePreivewShapeSetting ShapeSetting
        {
            get
            {
                if (mShapeSetting == null)
                {
                    // A null result leaves the field null, so the lookup is repeated on each
                    // access until a setting is found; a found setting is then kept.
                    mShapeSetting = StylePreviewService.GetShapeSetting(StyleClass);
                }
                return mShapeSetting;
            }
        }
        private StylePreivewSize GetPreviewSize(ViewDirectionMode direction, StylePreviewSizeOption sizeOption)
        {
            // The indexer throws if sizeOption is not one of the four keys in DefaultPreviewSizes.
            StylePreivewSize defSize = StylePreviewService.DefaultPreviewSizes[sizeOption];
            if (ShapeSetting != null)
            {
                foreach (var s in ShapeSetting.Shapes)
                {
                    // The first shape with the requested direction sets the height from the
                    // default width and its ratio, using integer division: Medium (140) with Ratio
                    // 2 gives 140x70, and Ratio 3 gives 140x46.
                    if (s.ViewDirection == direction)
                    {
                        return new StylePreivewSize()
                        {
                            Width = defSize.Width,
                            Height = (uint)(defSize.Width / s.Ratio),
                        };
                    }
                }
            }
            // 最后的尺寸设定都是default的
            return new StylePreivewSize()
            {
                Width = defSize.Width,
                Height = defSize.Height,
            };
        }
        public Color BackgroundColor
        {
            get
            {
                // The default is stored on first read, so later reads return that same object
                // until a new color is set.
                if (mBkColor == null) mBkColor = DefaultBackgroundColor;
                return mBkColor;
            }
            set
            {
                if (mBkColor == value) return;
                mBkColor = value;
                Notify(PropNameBackgroundColor);
            }
        }

        public StylePreviewSizeOption SizeOption
        {
            get
            {
                if (!mSizeOption.HasValue)
                {
                    // Without a shape setting, Small is assumed; with previews turned off, None is
                    // used. Otherwise the first option in PreviewSizeOptions order that the
                    // setting allows is chosen; for example, Small|Large gives Small.
                    if (ShapeSetting == null)
                    {
                        mSizeOption = StylePreviewSizeOption.Small;
                    }
                    else if (ShapeSetting.AvailableSizeOptions == StylePreviewSizeOption.None)
                    {
                        mSizeOption = StylePreviewSizeOption.None;
                    }
                    else
                    {
                        mSizeOption = StylePreviewService.PreviewSizeOptions
                            .Where((StylePreviewSizeOption option) =>
                            {
                                return ShapeSetting.AvailableSizeOptions.HasFlag(option);
                            }).FirstOrDefault();
                    }
                }
                return mSizeOption.Value;
            }
            set
            {
                if (mSizeOption == value) return;
                mSizeOption = value;
                Notify(PropNameSizeOption);
            }
        }
        public uint Width
        {
            get
            {
                // Width and Height read through Parameter, so they reflect the cached preview size
                // and are recomputed only after Notify clears the cache.
                return this.Parameter.Width;
            }
        }
        public uint Height
        {
            get
            {
                return this.Parameter.Height;
            }
        }

        public RXClass StyleClass
        {
            get
            {
                return mStyleClass;
            }
            set
            {
                if (mStyleClass == value) return;
                mStyleClass = value;
                Notify(PropNameStyleClass);
            }
        }

        public ViewDirectionMode ViewDirectionMode
        {
            get
            {
                if (!mViewDir.HasValue)
                {
                    // Top is the fallback when the class has no shape setting; otherwise the
                    // setting's DefaultViewDirection is used. The result is kept until it is set
                    // explicitly.
                    if (ShapeSetting == null)
                    {
                        mViewDir = ViewDirectionMode.Top;
                    }
                    else
                    {
                        mViewDir = ShapeSetting.DefaultViewDirection;
                    }
                }
                return mViewDir.Value;
            }
            set
            {
                if (mViewDir == value) return;
                mViewDir = value;
                Notify(PropNameViewDirectionMode);
            }
        }

        public string StyleFileHint
        {
            get
            {
                return mStyleFileHint;
            }
            set
            {
                if (mStyleFileHint == value) return;
                mStyleFileHint = value;
                Notify(PropNameStyleFileHint);
            }
        }

        protected override void Notify([CallerMemberName] string propName = "")
        {
            base.Notify(propName);
            // A change to any input of Parameter drops the cached value and reports Height, Width
            // and Parameter as changed too. Those three names are not in this list, so the nested
            // Notify calls do not recurse further. StyleFileHint is not an input and leaves the
            // cache alone.
            if (propName == PropNameViewDirectionMode || propName == PropNameSizeOption || propName == PropNameStyleClass
                || propName == PropNameBackgroundColor)
            {
                mPreviewParam = null;
                Notify(PropNameHeight);
                Notify(PropNameWidth);
                Notify(PropNamePreviewParam);
            }
        }
    }
    internal class StylesBrowserSettings : StyleSettingBase
    {
        public const string XElementName = "StylesBrowserSettings";
        const string PropNameActiveContext = "DefaultContext";
        const string StyleContextName_DuctSys = "SYSDEF:AECB_DUCTSYSTEMDEFS:AecbDbDuct";
        const string StyleContextName_Wall = "AEC_WALL_STYLES";

        private string mDefaultContext;
        /// <summary>
        /// Keyed by StyleClass.Name, so there is at most one setting per class, and ToXElement
        /// writes them in class-name order.
        /// </summary>
        private SortedList<string, StyleSetting> mSettings = new SortedList<string, StyleSetting>();
        public string DefaultContextName
        {
            get
            {
                // A null or empty value is replaced on read: the duct system context when the
                // AecbDbDuct class is registered, otherwise the wall styles context. Setting it to
                // null or empty therefore brings this choice back on the next read.
                if (string.IsNullOrEmpty(mDefaultContext))
                {
                    mDefaultContext = GetClass("AecbDbDuct") != null ? StyleContextName_DuctSys : StyleContextName_Wall;
                }
                return mDefaultContext;
            }
            set
            {
                mDefaultContext = value;
            }
        }

        public StylesBrowserSettings()
        {
        }
        public override void LoadFromXElement(XElement element, bool isSupplementary)
        {
            // A full load replaces all settings and the default context. A supplementary load
            // keeps existing entries and fills the default context only when none is stored yet.
            // Whenever the DefaultContext attribute is read, it must exist, or .Value throws.
            if (!isSupplementary) mSettings.Clear();
            if (string.IsNullOrEmpty(mDefaultContext) || !isSupplementary)
            {
                mDefaultContext = element.Attribute(PropNameActiveContext).Value;
            }
            var ls = element.Elements(StyleSetting.XElementName);
            foreach (var e in ls)
            {
                var setting = new StyleSetting();
                setting.LoadFromXElement(e);
                // Entries whose class is not registered in this session are dropped.
                if (setting.StyleClass == null)
                {
                    continue;
                }
                var name = setting.StyleClass.Name;
                // The first setting for a class wins, both over entries kept from an earlier load
                // and over later duplicates in the same element.
                if (!mSettings.ContainsKey(name))
                {
                    mSettings[name] = setting;
                }
            }
        }

        public override XElement ToXElement()
        {
            var element = new XElement(XElementName);
            // Uses the property, so a default context is computed and written even when none was
            // loaded.
            element.Add(new XAttribute(PropNameActiveContext, DefaultContextName));
            foreach (var v in mSettings.Values)
            {
                element.Add(v.ToXElement());
            }
            return element;
        }

        public bool TryGetValue(RXClass key, out StyleSetting value)
        {
            value = null;
            // A null key gives false and a null value instead of throwing.
            if (key == null) return false;
            return mSettings.TryGetValue(key.Name, out value);
        }
        public StyleSetting this[RXClass key]
        {
            get
            {
                if (key != null)
                {
                    // Throws KeyNotFoundException when there is no setting for the class; use
                    // TryGetValue when the class may be absent. The setter replaces any existing
                    // entry, and a null key is ignored by both get and set.
                    return mSettings[key.Name];
                }
                return null;
            }
            set
            {
                if (key != null)
                {
                    mSettings[key.Name] = value;
                }
            }
        }

    }
}
