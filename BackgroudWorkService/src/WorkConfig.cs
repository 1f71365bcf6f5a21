/*
 * Defines a custom System.Configuration section holding a "works" collection of "work" entries,
 * each naming a class, an assembly (defaulting to "BackgroudWorkService"), an execute interval and
 * a due time. Callers read Works, then fetch entries by position or by class name.
 */
using System;
using System.Configuration;

namespace BackgroudWorkService
{
    public class WorkConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("works")]
        public WorkElementCollection Works
        {
            // GET方法返回命名为works的集合
            get
            { return (WorkElementCollection)this["works"]; }
        }

    }

    [ConfigurationCollection(typeof(WorkElement), AddItemName = "work")]
    public class WorkElementCollection : ConfigurationElementCollection
    {

        protected override ConfigurationElement CreateNewElement()
        {
            return new WorkElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Each entry's key is its WorkClass value, so the string indexer below looks entries
            // up by class name.
            return ((WorkElement)element).WorkClass;
        }

        /// <summary>
        /// Hides the base indexer; BaseGet returns null when no entry has this WorkClass.
        /// </summary>
        public new WorkElement this[string name]
        {
            get
            {
                return (WorkElement)BaseGet(name);
            }
        }

        public WorkElement this[int index]
        {
            get
            {
                return (WorkElement)BaseGet(index);
            }
        }
    }

    public class WorkElement : ConfigurationElement
    {
        [ConfigurationProperty("WorkClass")]
        public string WorkClass
        {
            get
            {
                return this["WorkClass"].ToString();
            }
        }

        [ConfigurationProperty("WorkAssembly", DefaultValue= "BackgroudWorkService")]
        public string WorkAssembly
        {
            get
            {
                return this["WorkAssembly"].ToString();
            }
        }

        /// <summary>
        /// When omitted, the interval falls back to Int32.MaxValue.
        /// </summary>
        [ConfigurationProperty("ExecuteInterval", DefaultValue = Int32.MaxValue)]
        public int ExecuteInterval
        {
            get
            {
                return (int)this["ExecuteInterval"];
            }
        }

        /// <summary>
        /// The XML attribute is "ExecuteDueTime" although the property is DueTime; it defaults to
        /// 5.
        /// </summary>
        [ConfigurationProperty("ExecuteDueTime", DefaultValue = 5)]
        public int DueTime
        {
            get
            {
                return (int)this["ExecuteDueTime"];
            }
        }
    }
}
