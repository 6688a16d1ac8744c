#nullable enable annotations
#pragma warning disable CS0618 // Type or member is obsolete

namespace Ixvidor.Logging.Internal
{
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Confio;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.7004")]
    [JsonSourceGenerationOptions(UseStringEnumConverter = true)]
    [JsonSerializable(typeof(global::Ixvidor.Logging.LoggingSettings))]
    internal class LoggingSettingsContext : JsonSerializerContext, ISettingsContext, IJsonTypeInfoResolver
    {
        private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;

        IReadOnlyList<SettingsDeclaration> ISettingsContext.GetSettingsDeclarations()
        {
            if (Options.IncludeFields)
            {
                throw new NotSupportedException("Runtime IncludeFields must match the JsonSourceGenerationOptions declaration.");
            }

            return
            [
                SettingsDeclaration.Create<global::Ixvidor.Logging.LoggingSettings>(this, "Logging", static type => type == typeof(global::Ixvidor.Logging.LoggingSettings) ? new global::Ixvidor.Logging.LoggingSettings() : null, global::System.Array.Empty<ProtectedMember>()),
            ];
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<bool> Boolean
        {
            get => field ??= (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));
        }

        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Microsoft.Extensions.Logging.LogLevel> LogLevel
        {
            get => field ??= (JsonTypeInfo<global::Microsoft.Extensions.Logging.LogLevel>)Options.GetTypeInfo(typeof(global::Microsoft.Extensions.Logging.LogLevel));
        }

        private JsonTypeInfo<global::Microsoft.Extensions.Logging.LogLevel> Create_LogLevel(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Microsoft.Extensions.Logging.LogLevel>(options, out JsonTypeInfo<global::Microsoft.Extensions.Logging.LogLevel> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(global::Microsoft.Extensions.Logging.LogLevel), new JsonStringEnumConverter<global::Microsoft.Extensions.Logging.LogLevel>(), options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Microsoft.Extensions.Logging.LogLevel>(options, converter);
            }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Serilog.RollingInterval> RollingInterval
        {
            get => field ??= (JsonTypeInfo<global::Serilog.RollingInterval>)Options.GetTypeInfo(typeof(global::Serilog.RollingInterval));
        }

        private JsonTypeInfo<global::Serilog.RollingInterval> Create_RollingInterval(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Serilog.RollingInterval>(options, out JsonTypeInfo<global::Serilog.RollingInterval> jsonTypeInfo))
            {
                JsonConverter converter = ExpandConverter(typeof(global::Serilog.RollingInterval), new JsonStringEnumConverter<global::Serilog.RollingInterval>(), options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Serilog.RollingInterval>(options, converter);
            }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>> DictionaryStringLogLevel
        {
            get => field ??= (JsonTypeInfo<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>>)Options.GetTypeInfo(typeof(Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>));
        }

        private JsonTypeInfo<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>> Create_DictionaryStringLogLevel(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>>(options, out JsonTypeInfo<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>> objectInfo = new()
                {
                    ObjectCreator = static () => new Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>(),
                    SerializeHandler = DictionaryStringLogLevelSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>, string, global::Microsoft.Extensions.Logging.LogLevel>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void DictionaryStringLogLevelSerializeHandler(Utf8JsonWriter writer, Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            foreach (KeyValuePair<string, global::Microsoft.Extensions.Logging.LogLevel> entry in value)
            {
                writer.WritePropertyName(entry.Key);
                JsonSerializer.Serialize(writer, entry.Value, LogLevel);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.TimeSpan> TimeSpan
        {
            get => field ??= (JsonTypeInfo<global::System.TimeSpan>)Options.GetTypeInfo(typeof(global::System.TimeSpan));
        }

        private JsonTypeInfo<global::System.TimeSpan> Create_TimeSpan(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.TimeSpan>(options, out JsonTypeInfo<global::System.TimeSpan> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::System.TimeSpan>(options, JsonMetadataServices.TimeSpanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static readonly global::System.Text.Json.JsonEncodedText PropName_Enabled = global::System.Text.Json.JsonEncodedText.Encode("Enabled");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Path = global::System.Text.Json.JsonEncodedText.Encode("Path");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_RollingInterval = global::System.Text.Json.JsonEncodedText.Encode("RollingInterval");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_FileSizeLimitBytes = global::System.Text.Json.JsonEncodedText.Encode("FileSizeLimitBytes");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_RetainedFileCountLimit = global::System.Text.Json.JsonEncodedText.Encode("RetainedFileCountLimit");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_RetainedFileTimeLimit = global::System.Text.Json.JsonEncodedText.Encode("RetainedFileTimeLimit");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_OutputTemplate = global::System.Text.Json.JsonEncodedText.Encode("OutputTemplate");

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Ixvidor.Logging.FileLoggingOptions> FileLoggingOptions
        {
            get => field ??= (JsonTypeInfo<global::Ixvidor.Logging.FileLoggingOptions>)Options.GetTypeInfo(typeof(global::Ixvidor.Logging.FileLoggingOptions));
        }

        private JsonTypeInfo<global::Ixvidor.Logging.FileLoggingOptions> Create_FileLoggingOptions(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Ixvidor.Logging.FileLoggingOptions>(options, out JsonTypeInfo<global::Ixvidor.Logging.FileLoggingOptions> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Ixvidor.Logging.FileLoggingOptions> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Ixvidor.Logging.FileLoggingOptions(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => FileLoggingOptionsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.FileLoggingOptions).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = FileLoggingOptionsSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Ixvidor.Logging.FileLoggingOptions>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
                jsonTypeInfo.UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] FileLoggingOptionsPropInit(JsonSerializerOptions options)
        {
const int PropCount = 7;
            var properties = new JsonPropertyInfo[PropCount];

            var info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.FileLoggingOptions),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.FileLoggingOptions)obj).Enabled,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.FileLoggingOptions)obj).Enabled = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Enabled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.FileLoggingOptions).GetProperty("Enabled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, info0);

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.FileLoggingOptions),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.FileLoggingOptions)obj).Path,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.FileLoggingOptions)obj).Path = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Path",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.FileLoggingOptions).GetProperty("Path", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<global::Serilog.RollingInterval>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.FileLoggingOptions),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.FileLoggingOptions)obj).RollingInterval,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.FileLoggingOptions)obj).RollingInterval = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RollingInterval",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.FileLoggingOptions).GetProperty("RollingInterval", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Serilog.RollingInterval), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::Serilog.RollingInterval>(options, info2);

            var info3 = new JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.FileLoggingOptions),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.FileLoggingOptions)obj).FileSizeLimitBytes,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.FileLoggingOptions)obj).FileSizeLimitBytes = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FileSizeLimitBytes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.FileLoggingOptions).GetProperty("FileSizeLimitBytes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(long), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<long>(options, info3);

            var info4 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.FileLoggingOptions),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.FileLoggingOptions)obj).RetainedFileCountLimit,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.FileLoggingOptions)obj).RetainedFileCountLimit = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RetainedFileCountLimit",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.FileLoggingOptions).GetProperty("RetainedFileCountLimit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            var info5 = new JsonPropertyInfoValues<global::System.TimeSpan>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.FileLoggingOptions),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.FileLoggingOptions)obj).RetainedFileTimeLimit,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.FileLoggingOptions)obj).RetainedFileTimeLimit = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "RetainedFileTimeLimit",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.FileLoggingOptions).GetProperty("RetainedFileTimeLimit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.TimeSpan), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<global::System.TimeSpan>(options, info5);

            var info6 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.FileLoggingOptions),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.FileLoggingOptions)obj).OutputTemplate,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.FileLoggingOptions)obj).OutputTemplate = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OutputTemplate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.FileLoggingOptions).GetProperty("OutputTemplate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;

            return properties;
        }

        private void FileLoggingOptionsSerializeHandler(Utf8JsonWriter writer, global::Ixvidor.Logging.FileLoggingOptions? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteBoolean(PropName_Enabled, value.Enabled);
            writer.WriteString(PropName_Path, value.Path);
            writer.WritePropertyName(PropName_RollingInterval);
            JsonSerializer.Serialize(writer, value.RollingInterval, RollingInterval);
            writer.WriteNumber(PropName_FileSizeLimitBytes, value.FileSizeLimitBytes);
            writer.WriteNumber(PropName_RetainedFileCountLimit, value.RetainedFileCountLimit);
            writer.WritePropertyName(PropName_RetainedFileTimeLimit);
            JsonSerializer.Serialize(writer, value.RetainedFileTimeLimit, TimeSpan);
            writer.WriteString(PropName_OutputTemplate, value.OutputTemplate);

            writer.WriteEndObject();
        }

        private static readonly global::System.Text.Json.JsonEncodedText PropName_LogLevel = global::System.Text.Json.JsonEncodedText.Encode("LogLevel");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_File = global::System.Text.Json.JsonEncodedText.Encode("File");

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Ixvidor.Logging.LoggingSettings> LoggingSettings
        {
            get => field ??= (JsonTypeInfo<global::Ixvidor.Logging.LoggingSettings>)Options.GetTypeInfo(typeof(global::Ixvidor.Logging.LoggingSettings));
        }

        private JsonTypeInfo<global::Ixvidor.Logging.LoggingSettings> Create_LoggingSettings(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Ixvidor.Logging.LoggingSettings>(options, out JsonTypeInfo<global::Ixvidor.Logging.LoggingSettings> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Ixvidor.Logging.LoggingSettings> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Ixvidor.Logging.LoggingSettings(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => LoggingSettingsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.LoggingSettings).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = LoggingSettingsSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Ixvidor.Logging.LoggingSettings>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
                jsonTypeInfo.UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] LoggingSettingsPropInit(JsonSerializerOptions options)
        {
const int PropCount = 2;
            var properties = new JsonPropertyInfo[PropCount];

            var info0 = new JsonPropertyInfoValues<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.LoggingSettings),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.LoggingSettings)obj).LogLevel,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.LoggingSettings)obj).LogLevel = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LogLevel",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.LoggingSettings).GetProperty("LogLevel", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<global::Ixvidor.Logging.FileLoggingOptions>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Ixvidor.Logging.LoggingSettings),
                Converter = null,
                Getter = static obj => ((global::Ixvidor.Logging.LoggingSettings)obj).File,
                Setter = static (obj, value) => ((global::Ixvidor.Logging.LoggingSettings)obj).File = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "File",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Ixvidor.Logging.LoggingSettings).GetProperty("File", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Ixvidor.Logging.FileLoggingOptions), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::Ixvidor.Logging.FileLoggingOptions>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        private void LoggingSettingsSerializeHandler(Utf8JsonWriter writer, global::Ixvidor.Logging.LoggingSettings? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WritePropertyName(PropName_LogLevel);
            DictionaryStringLogLevelSerializeHandler(writer, value.LogLevel);
            writer.WritePropertyName(PropName_File);
            FileLoggingOptionsSerializeHandler(writer, value.File);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<int> Int32
        {
            get => field ??= (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));
        }

        private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out JsonTypeInfo<int> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<long> Int64
        {
            get => field ??= (JsonTypeInfo<long>)Options.GetTypeInfo(typeof(long));
        }

        private JsonTypeInfo<long> Create_Int64(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<long>(options, out JsonTypeInfo<long> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<long>(options, JsonMetadataServices.Int64Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<string> String
        {
            get => field ??= (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));
        }

        private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        protected override JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;
        private static readonly JsonSerializerOptions s_defaultOptions = new();

        /// <summary>
        /// The default settings for this <see cref="JsonSerializerContext"/> instance.
        /// </summary>
        public static LoggingSettingsContext Default { get; } = new LoggingSettingsContext(new JsonSerializerOptions(s_defaultOptions));

        public string SectionName => "Logging";

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSerializerContext"/> class.
        /// </summary>
        public LoggingSettingsContext() : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSerializerContext"/> class with the provided <see cref="JsonSerializerOptions"/>.
        /// </summary>
        public LoggingSettingsContext(JsonSerializerOptions options) : base(options)
        {
        }

        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null;
            return false;
        }

        private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter? converter = options.Converters[i];
                if (converter != null && converter.CanConvert(type))
                {
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options)!;
                if (converter == null || converter is JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }
        public override JsonTypeInfo? GetTypeInfo(Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
            return typeInfo;
        }

        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }
            if (type == typeof(global::Microsoft.Extensions.Logging.LogLevel))
            {
                return Create_LogLevel(options);
            }
            if (type == typeof(global::Serilog.RollingInterval))
            {
                return Create_RollingInterval(options);
            }
            if (type == typeof(Dictionary<string, global::Microsoft.Extensions.Logging.LogLevel>))
            {
                return Create_DictionaryStringLogLevel(options);
            }
            if (type == typeof(global::System.TimeSpan))
            {
                return Create_TimeSpan(options);
            }
            if (type == typeof(global::Ixvidor.Logging.FileLoggingOptions))
            {
                return Create_FileLoggingOptions(options);
            }
            if (type == typeof(global::Ixvidor.Logging.LoggingSettings))
            {
                return Create_LoggingSettings(options);
            }
            if (type == typeof(int))
            {
                return Create_Int32(options);
            }
            if (type == typeof(long))
            {
                return Create_Int64(options);
            }
            if (type == typeof(string))
            {
                return Create_String(options);
            }

            return null;
        }
    }
}
