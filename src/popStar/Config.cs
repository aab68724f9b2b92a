/*
 * Keeps game settings and progress on one shared instance, SharedConfig, and persists them in
 * PlayerPrefs. Most setters write their value straight away under a key equal to the property
 * name, with bools stored as 1 or 0, so Save has nothing to do. LoadAll walks the public instance
 * properties by reflection: a stored key restores a writable int or bool through its setter, and a
 * missing key is filled from the current value. Mode is restored separately, and LoadAll also
 * seeds registration keys and sets screen-shape flags.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace popStar
{
    public class Config
    {
        /// <summary>
        /// Becomes true only when LoadAll reaches its end without an exception.
        /// </summary>
        private bool loaded;
        private bool isDebug;
        private int adStatus;
        private bool enterFirstLevel;
        private bool askBought;
        private bool bought;
        private bool rated;
        private int rateDate;
        private int lastCoinDate;
        private int myCoin;
        private int isRegister;
        private int successCount;

        /// <summary>
        /// Apart from mode, these initial values are what LoadAll writes as keys on a first run,
        /// e.g. CurrentLevel 1 and AudioOn 1.
        /// </summary>
        private GameMode mode = GameMode.OnetClassic;
        private bool audioOn = true;
        private bool musicOn = true;
        private int currentLevel = 1;

        /// <summary>
        /// Only ever set to true, and only by LoadAll on SharedConfig.
        /// </summary>
        public bool isPad = false, isFullScreen = false;

        /// <summary>
        /// AdStatus, IsSupportIAP and SupportVideoAds compare this against exact channel names; the
        /// default "Undefined" matches none of them.
        /// </summary>
        public string ChannelString = "Undefined";

        public string Logs = string.Empty;

        public Config()
        {
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// The setter leaves PlayerPrefs alone, yet LoadAll still restores IsDebug from a stored
        /// key and seeds that key when it is missing.
        /// </summary>
        public bool IsDebug
        {
            get
            {
                return isDebug;
            }
            set
            {
                isDebug = value;
            }
        }

        public int AdStatus
        {
            get
            {
                // For these three channels every read overwrites the stored value with 2, whatever
                // was set. The check uses SharedConfig's channel, not this instance's.
                if (SharedConfig.ChannelString == "oppo" || SharedConfig.ChannelString == "xiaomi" || SharedConfig.ChannelString == "huawei")
                    adStatus = 2;

                return adStatus;
            }

            set
            {
                adStatus = value;
            }
        }

        public bool IsSupportIAP
        {
            get
            {
                // Two gates: the system language must be Chinese, then the channel must be one of
                // the listed strings, matched case-sensitively.
                if (!IsChinese)
                    return false;
                return (SharedConfig.ChannelString == "oppo" || SharedConfig.ChannelString == "vivo" || SharedConfig.ChannelString.Equals("mz") || SharedConfig.ChannelString.Equals("xiaomi") || SharedConfig.ChannelString.Equals("jinli") || SharedConfig.ChannelString.Equals("360"));
            }
        }

        public GameMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                // GameMode is neither int nor bool, so LoadAll's reflection loop skips this
                // property, and LoadAll reads the saved int back by hand.
                PlayerPrefs.SetInt("Mode", (int)mode);
            }
        }

        public bool EnterFirstLevel
        {
            get
            {
                return enterFirstLevel;
            }
            set
            {
                enterFirstLevel = value;
                PlayerPrefs.SetInt("EnterFirstLevel", value ? 1 : 0);
            }
        }

        public bool AskBought
        {
            get
            {
                return askBought;
            }
            set
            {
                askBought = value;
                PlayerPrefs.SetInt("AskBought", value ? 1 : 0);
            }
        }

        public bool Bought
        {
            get
            {
                return bought;
            }
            set
            {
                bought = value;
                PlayerPrefs.SetInt("Bought", value ? 1 : 0);
            }
        }

        public bool Rated
        {
            get
            {
                return rated;
            }
            set
            {
                rated = value;
                PlayerPrefs.SetInt("Rated", value ? 1 : 0);
            }
        }

        /// <summary>
        /// LoadAll matches keys by property name, so "RateDate" must stay the key.
        /// </summary>
        public int RateDate
        {
            get
            {
                return rateDate;
            }
            set
            {
                rateDate = value;
                PlayerPrefs.SetInt("RateDate", rateDate);
            }
        }

        public int LastCoinDate
        {
            get
            {
                return lastCoinDate;
            }
            set
            {
                lastCoinDate = value;
                PlayerPrefs.SetInt("LastCoinDate", lastCoinDate);
            }
        }

        public bool AudioOn
        {
            get
            {
                return audioOn;
            }
            set
            {
                audioOn = value;
                PlayerPrefs.SetInt("AudioOn", value ? 1 : 0);
            }
        }

        public bool MusicOn
        {
            get
            {
                return musicOn;
            }
            set
            {
                musicOn = value;
                PlayerPrefs.SetInt("MusicOn", value ? 1 : 0);
            }
        }

        public int MyCoin
        {
            get
            {
                return myCoin;
            }
            // No range check: an addition that overflows wraps around under default unchecked
            // arithmetic and is stored as is.
            set
            {
                myCoin = value;
                PlayerPrefs.SetInt("MyCoin", value);
            }
        }

        public int CurrentLevel
        {
            get
            {
                return currentLevel;
            }
            set
            {
                currentLevel = value;
                PlayerPrefs.SetInt("CurrentLevel", value);
            }
        }

        public int IsRegister
        {
            get
            {
                return isRegister;
            }
            set
            {
                isRegister = value;
                PlayerPrefs.SetInt("IsRegister", value);
            }
        }

        public int SuccessCount
        {
            get
            {
                return successCount;
            }
            set
            {
                successCount = value;
                PlayerPrefs.SetInt("SuccessCount", value);
            }
        }

        /// <summary>
        /// Call once before relying on any value. Any exception is swallowed, which leaves loaded
        /// false and skips the remaining steps.
        /// </summary>
        public void LoadAll()
        {
            try
            {
                // Read-only properties such as IsSupportIAP and IsChinese are also
                // matched here: they are never set, but their current values are written as keys
                // when missing.
                PropertyInfo[] properties = typeof(Config).GetProperties(BindingFlags.Public | BindingFlags.Instance);
                // IsLoaded is a method and the backing fields are private, so only public
                // properties take part; types other than int and bool are ignored in both
                // branches.
                for (int i = 0; i < properties.Length; i++)
                {
                    if (PlayerPrefs.HasKey(properties[i].Name))
                    {
                        if (properties[i].PropertyType.Equals(typeof(int)))
                        {
                            if (properties[i].CanWrite)
                            {
                                int _saveInt = PlayerPrefs.GetInt(properties[i].Name);
                                properties[i].SetValue(this, _saveInt, null);
                            }
                        }
                        else if (properties[i].PropertyType.Equals(typeof(bool)))
                        {
                            if (properties[i].CanWrite)
                            {
                                int _saveInt = PlayerPrefs.GetInt(properties[i].Name);
                                // Only a stored 1 maps to true; 0 or any other number gives false.
                                properties[i].SetValue(this, (_saveInt == 1), null);
                            }
                        }
                    }
                    else
                    {
                        if (properties[i].PropertyType.Equals(typeof(int)))
                        {
                            // GetValue runs the getter, so for a missing AdStatus key on the oppo,
                            // xiaomi or huawei channels the value written is 2.
                            int _propInt = (int)properties[i].GetValue(this, null);
                            PlayerPrefs.SetInt(properties[i].Name, _propInt);
                        }
                        else if (properties[i].PropertyType.Equals(typeof(bool)))
                        {
                            bool _propBool = (bool)properties[i].GetValue(this, null);
                            PlayerPrefs.SetInt(properties[i].Name, _propBool ? 1 : 0);
                        }
                    }
                }
                // Assigned to the field, so nothing is written back. With no "Mode" key GetInt
                // returns 0, so mode becomes (GameMode)0 instead of keeping its initializer.
                this.mode = (GameMode)PlayerPrefs.GetInt("Mode");

                if (!PlayerPrefs.HasKey("FirstRegisterDate"))
                {
                    // Written only on the first run, as an eight-digit yyyyMMdd string of the
                    // local date.
                    PlayerPrefs.SetString("FirstRegisterDate", System.DateTime.Now.ToString("yyyyMMdd"));
                }
                if (!PlayerPrefs.HasKey("RegisterLastDate"))
                {
                    PlayerPrefs.SetString("RegisterLastDate", System.DateTime.Now.ToString("yyyyMMdd"));
                }
                if (!PlayerPrefs.HasKey("RegisterNum"))
                {

                    // Only seeded at 1; an existing count is never changed here.
                    PlayerPrefs.SetInt("RegisterNum", 1);
                }
                loaded = true;

                // Height over width, with 1f forcing float division. 2048x1536 gives 1.33, so
                // isPad; 1920x1080 gives 1.78, so neither; 2340x1080 gives 2.17, so isFullScreen.
                // Both flags go on SharedConfig and are never cleared.
                if (Screen.height * 1f / Screen.width < 1.5f)
                {
                    SharedConfig.isPad = true;
                }

                if (Screen.height * 1f / Screen.width >= 1.95f)
                {
                    SharedConfig.isFullScreen = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empty because each setter already writes its change to PlayerPrefs.
        /// </summary>
        public void Save()
        {
        }

        public bool IsChinese
        {
            get
            {
                return (Application.systemLanguage == SystemLanguage.Chinese
                    || Application.systemLanguage == SystemLanguage.ChineseSimplified
                    || Application.systemLanguage == SystemLanguage.ChineseTraditional);
            }
        }


        // 是否支持视频广告
        public bool SupportVideoAds
        {
            get
            {
                // Uses this instance's channel with exact matching; any channel beginning "gc_"
                // qualifies. A null ChannelString fails both == checks and then throws in
                // StartsWith.
                if (ChannelString == "baidu"
                    || ChannelString == "qq"
                    || ChannelString.StartsWith("gc_"))
                {
                    return true;
                }
                return false;
            }
        }

        public bool CanShare
        {
            get
            {
                // Fixed at false; on a first run LoadAll seeds a CanShare key of 0.
                return false;
            }
        }

        /// <summary>
        /// Created when the class is first used. AdStatus and IsSupportIAP read the channel from
        /// this instance, so its ChannelString decides their results for every Config.
        /// </summary>
        public static Config SharedConfig = new Config();
    }
}
