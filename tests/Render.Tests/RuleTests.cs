/*
 * Checks rules that run without an App: the protobuf Scene message, play order from
 * Models.Game.NextScene, Db.Install over a stored db.json, and JSON.Merge with the dotted-path
 * getters.
 */
using System.IO;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Newtonsoft.Json.Linq;
using Render.Database;
using Render.Utils;
using Xunit;
using Scene = Render.Protobuf.Game.Game.Types.Scene;

namespace Render.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ProtobufSceneRoundTripsMergesAndClones()
        {
            var scene = new Scene { Id = "1", AppId = 2, ParentUuid = "p", Uuid = "u", Seq = 3, Type = "scene", ChapterId = 4, Layout = "l", ThumbUrl = "" };
            scene.Elements.Add(new Protobuf.Game.Game.Types.Element());
            scene.Destroyed.Add(new Protobuf.Game.Game.Types.Job());
            scene.Effects.Add(new Protobuf.Game.Game.Types.Effect());
            scene.Tags.Add("t");
            scene.Variable = new Struct { Fields = { ["x"] = Value.ForNumber(1) } };
            scene.Props = new Struct();
            scene.Data = new Scene.Types.DATA();
            byte[] unknown = { 0x80, 0x02, 0x07 }; // field 32, varint 7
            byte[] bytes = scene.ToByteArray().Concat(unknown).ToArray();

            Scene parsed = Scene.Parser.ParseFrom(bytes);
            // The kept unknown field makes parsed unequal to scene, yet it is written back out, so
            // the bytes match exactly.
            Assert.NotEqual(scene, parsed);
            Assert.Equal(bytes, parsed.ToByteArray());
            // ThumbUrl was set explicitly, so it counts as present after parsing, although it
            // holds the default value.
            Assert.True(parsed.HasThumbUrl);
            Assert.Equal(scene, Scene.Parser.ParseFrom(scene.ToByteArray()));

            var merged = parsed.Clone();
            // MergeFrom overwrites set fields (Uuid becomes v), keeps unset ones (ParentUuid stays
            // p) and appends repeated ones (Tags t, t2); Clone is deep, so parsed keeps u and one
            // tag.
            merged.MergeFrom(new Scene { Uuid = "v", Tags = { "t2" } });
            Assert.Equal(("v", "p"), (merged.Uuid, merged.ParentUuid));
            Assert.Equal(new[] { "t", "t2" }, merged.Tags);
            Assert.Equal("u", parsed.Uuid);
            Assert.Single(parsed.Tags);
        }

        [Fact]
        public void NextSceneFollowsPlayOrder()
        {
            var game = new Models.Game(JObject.Parse(@"{ scenes: [
                { uuid: 'z', seq: 3, type: 'scene' }, { uuid: 'f', seq: 1, type: 'folder' },
                { uuid: 'f2', parent_uuid: 'f', seq: 2, type: 'scene' }, { uuid: 'g', parent_uuid: 'f', seq: 3, type: 'folder' },
                { uuid: 'f1', parent_uuid: 'f', seq: 1, type: 'scene' }, { uuid: 'g1', parent_uuid: 'g', seq: 1, type: 'scene' },
                { uuid: 'lost', parent_uuid: 'nowhere', seq: 2, type: 'scene' }] }"));

            var order = new System.Collections.Generic.List<string>();
            for (JObject s = game.NextScene(new JObject { ["seq"] = -1 }); s != null; s = game.NextScene(s))
            {
                order.Add((string)s["uuid"]);
            }

            // Folder f and its children come first by seq, with folder g's scene g1 included, then
            // lost (its parent missing, seq 2) and z (seq 3), whatever the array order.
            Assert.Equal(new[] { "f", "f1", "f2", "g", "g1", "lost", "z" }, order);
            // With true, folders are passed over: the first stop is f1, and after f2 comes g1
            // inside g.
            Assert.Equal("f1", (string)game.NextScene(new JObject { ["seq"] = -1 }, true)["uuid"]);
            Assert.Equal("g1", (string)game.NextScene(game.FindSceneByUuid("f2"), true)["uuid"]);
        }

        [Fact]
        public void DbInstallKeepsStoredSysValues()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            UnityEngine.Application.persistentDataPath = folder;
            File.WriteAllText(Path.Combine(folder, "db.json"), "{ sys: { volume: 3 }, score: 5 }");
            LocalDb.Init(new JObject { ["uuid"] = "db" });
            JObject game = JObject.Parse("{ sys: { volume: 1, speed: 2 }, score: 0, flags: { a: 1 } }");

            // With false, stored values win: volume 3 and score 5 come from db.json, and speed 2,
            // absent there, comes from the game.
            Db.Install(game, false);
            Assert.Equal((3, 2, 5), ((int)Db.Get("sys.volume"), (int)Db.Get("sys.speed"), (int)Db.Get("score")));
            // With true, only the stored sys values survive: volume stays 3 while score resets to
            // the game's 0.
            Db.Install(game, true);
            Assert.Equal((3, 0), ((int)Db.Get("sys.volume"), (int)Db.Get("score")));

            LocalDb.Init(new JObject { ["uuid"] = "db" });
            Assert.Equal(3, (int)Db.Get("sys.volume"));
        }

        [Fact]
        public void MergeAndDottedPaths()
        {
            JObject target = JObject.Parse("{ a: { b: 1, c: [1, 2] }, d: 'x' }");
            // Merge recurses into objects (b kept, e added), replaces arrays whole (c becomes [3])
            // and copies null onto d.
            JSON.Merge(target, JObject.Parse("{ a: { c: [3], e: true }, d: null }"));

            Assert.True(JToken.DeepEquals(JObject.Parse("{ a: { b: 1, c: [3], e: true }, d: null }"), target));
            Assert.Same(target, target.Get(""));
            Assert.Null(target.Get("a.b.c"));
            Assert.Empty(target.JObjectGet("missing"));
            Assert.Empty(target.JArrayGet("a.b"));
            // The getters fall back instead of throwing: IntGet on the null d gives 0, and BoolGet
            // on the number at a.b gives false.
            Assert.Equal((1, true, 0, false), (target.IntGet("a.b"), target.BoolGet("a.e"), target.IntGet("d"), target.BoolGet("a.b")));
        }
    }
}
