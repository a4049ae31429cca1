/*
 * Exposes settings from the application configuration file's appSettings section as static
 * properties. Plain string properties return the raw value on every read, or null when the key is
 * absent, and leave parsing to the caller. The cardiac and Pizeo numeric properties parse their
 * key once on first access. They fall back to a fixed default when the key is missing or not a
 * number, and keep the result in a nullable static field for later reads. The import properties go
 * through ReadOrDefault, which returns a default for missing or empty keys and otherwise converts
 * the text to the requested type. No call order is required.
 */
using System;
using System.Configuration;

namespace MotionControl
{
    public static class AppSettings
    {
        /// <summary>
        /// Nullable caches for the lazily parsed cardiac limits; null means not yet read, so each
        /// getter parses its key at most once per process and later edits to the config file are
        /// not picked up.
        /// </summary>
        static decimal? _CardiacISMax,
                        _CardiacAPMax,
                        _CardiacLatMax;

        static double? _CardiacYAxisScaleMax;

        //////////////////////////////
        // Raw values as from AppSettings

        static string Read(string setting)
        {
            // Returns null when the key is not defined; callers of the string properties receive
            // that null unchanged.
            return ConfigurationManager.AppSettings[setting];
        }

        //////////////////////////////
        // Interpreted and Typed Values as from AppSettings;
        // store them in memory if possible

        static T ReadOrDefault<T>( string property, 
                                   T defaultValue)
        {
            string value = ConfigurationManager.AppSettings[property];
            // A key that is present but empty is treated like a missing one, so both yield
            // defaultValue.
            if( string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            // Convert.ChangeType parses with the current culture and throws rather than falling
            // back when the text cannot be converted, for example "abc" for an int; for T of
            // string the text comes back as is.
            return (T)(Convert.ChangeType(value, typeof(T)));
        }

        //////////////////////////////
        // App Setting properties




        /// <summary>
        /// True if a text file should be saved out when saving procedure as well as writing to db
        /// </summary>
        public static string SaveValuesToFile 
        {
            get
            {
                // Returned as raw text, not a bool, so the caller decides which text counts as
                // true.
                return Read("SaveValuesToFile");
            }
        }


        public static string StopInvert008PLXValues
        {
            get
            {
                return Read("StopInvert008PLXValues");
            }
        }


        //////////////////////////////
        // Trio


        public static string TrioConnectionType
        {
            get
            {
                return Read("TrioConnectionType");
            }
        }


        public static string TrioHostAddress
        {
            get
            {
                return Read("TrioHostAddress");
            }
        }


        //////////////////////////////
        // Cardiac Table


        public static string CardiacMotionsFolder
        {
            get
            {
                return Read("CardiacMotionsFolder");
            }
        }


        public static string CardiacRotationDistance 
        { 
            get
            {
                // Returned unparsed, unlike the cached numeric settings below.
                return Read("CardiacRotationDistance");
            }
        }

        #region CardiacAndPizeoConstants


        public static decimal CardiacISMax
        {
            get
            {
                // The cache is tested for null rather than zero, so a configured value of 0 is
                // parsed once and kept instead of being replaced by the default.
                if( _CardiacISMax == null )
                {
                    // TryParse fails on a null, empty or non-numeric value and uses the current
                    // culture; for example a missing key gives 5 and "2.5" gives 2.5.
                    if( ! decimal.TryParse(ConfigurationManager.AppSettings["Cardiac.IS.Max"], out decimal val))
                    {
                        val = 5;
                    }
                    _CardiacISMax = val;
                }
                return (decimal) _CardiacISMax;
            }
        }



        public static decimal CardiacAPMax
        {
            get
            {
                if( _CardiacAPMax == null )
                {
                    if( ! decimal.TryParse(ConfigurationManager.AppSettings["Cardiac.AP.Max"], out decimal val))
                    {
                        val = 10;
                    }
                    _CardiacAPMax = val;
                }
                return (decimal) _CardiacAPMax;
            }
        }



        public static decimal CardiacLatMax
        {
            get
            {
                if( _CardiacLatMax == null )
                {
                    if( ! decimal.TryParse(ConfigurationManager.AppSettings["Cardiac.Lat.Max"], out decimal val))
                    {
                        val = 10;
                    }
                    _CardiacLatMax = val;
                }
                return (decimal) _CardiacLatMax;
            }
        }



        public static double CardiacYAxisScaleMax
        {
            get
            {
                if( _CardiacYAxisScaleMax == null )
                {
                    // The key name Cardiac.YAxis.Scale differs from the property name; the default
                    // when it is missing or unparseable is 25.
                    if( ! double.TryParse(ConfigurationManager.AppSettings["Cardiac.YAxis.Scale"], out double val))
                    {
                        val = 25;
                    }
                    _CardiacYAxisScaleMax = val;
                }
                return (double) _CardiacYAxisScaleMax;
            }
        }


        /// <summary>
        /// Second group of nullable caches, following the same parse-once, default-on-failure
        /// pattern as the fields above.
        /// </summary>
        static decimal? _CardiacRodRadius,
                        _PizeoRodRadius,
                        _PizeoAPMax,
                        _PizeoLrMax,
                        _PizeoRotStartMax,
                        _PizeoRotStartMin,
                        _PizeoConstant;

       
        public static decimal CardiacRodRadius 
        {
            get
            {
                if(_CardiacRodRadius == null)
                {
                    if (! decimal.TryParse(ConfigurationManager.AppSettings["Cardiac.Rod.Radius"], out decimal val))
                    {
                        val = 25;
                    }
                    _CardiacRodRadius = val;
                }
                return (decimal) _CardiacRodRadius;
            }
        }


        public static decimal PizeoRodRadius 
        { 
            get
            {
                if(_PizeoRodRadius == null)
                {
                    if(! decimal.TryParse(ConfigurationManager.AppSettings["Pizeo.Rod.Radius"], out decimal val))
                    {
                        val = 10;
                    }
                    _PizeoRodRadius = val;
                }
                return (decimal) _PizeoRodRadius;
            }
        }


        public static decimal PizeoAPMax 
        { 
            get
            {
                if(_PizeoAPMax == null)
                {
                    if(! decimal.TryParse(ConfigurationManager.AppSettings["Pizeo.AP.Max"], out decimal val))
                    {
                        val = 3.5M;
                    }
                    _PizeoAPMax = val;
                }
                return (decimal) _PizeoAPMax;
            }
        }



        public static decimal PizeoLrMax 
        { 
            get
            {
                if(_PizeoLrMax == null)
                {
                    if(! decimal.TryParse(ConfigurationManager.AppSettings["Pizeo.Lr.Max"], out decimal val))
                    {
                        val = 3.5M;
                    }
                    _PizeoLrMax = val;
                }
                return (decimal) _PizeoLrMax;
            }
        }


        public static decimal PizeoRotStartMax 
        { 
            get
            {
                if(_PizeoRotStartMax == null)
                {
                    // Together with PizeoRotStartMin this gives a default start range of -90 to
                    // 90; the two values are read independently, so nothing here checks that the
                    // minimum stays below the maximum.
                    if(! decimal.TryParse(ConfigurationManager.AppSettings["Pizeo.Rot.StartMax"], out decimal        val))
                    {
                        val = 90;
                    }
                    _PizeoRotStartMax = val;
                }
                return (decimal) _PizeoRotStartMax;
            }
        }


        public static decimal PizeoRotStartMin 
        { 
            get
            {
                if(_PizeoRotStartMin == null)
                {
                    if(! decimal.TryParse(ConfigurationManager.AppSettings["Pizeo.Rot.StartMin"], out decimal        val))
                    {
                        val = -90;
                    }
                    _PizeoRotStartMin = val;
                }
                return (decimal) _PizeoRotStartMin;
            }
        }


        public static decimal PizeoConstant 
        { 
            get
            {
                if(_PizeoConstant == null)
                {
                    // The key sits under Pizeo.Rot even though the property is named only
                    // PizeoConstant.
                    if(! decimal.TryParse(ConfigurationManager.AppSettings["Pizeo.Rot.PizeoConstant"], out decimal        val))
                    {
                        val = 14.632M; //dividing by 1000 to avoid rounding errors
                    }
                    _PizeoConstant = val;
                }
                return (decimal) _PizeoConstant;
            }
        }

        #endregion CardiacAndPizeoConstants

        #region UserList

        public static string DataMarkers
        {
            get 
            {
                // The default is one comma-separated string holding three markers; splitting it is
                // left to the caller.
                return ReadOrDefault<string>("Import.DataMarkers", "[Data],***Data Start***,HeaderEnd");
            }
        }


        public static string ImportTableName
        {
            get 
            {
                // Falls back to ImportTable when the key is missing or empty.
                return ReadOrDefault<string>("Import.TableName", "ImportTable");
            }
        }

        #endregion UserList

    }
}
