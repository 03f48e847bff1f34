// Stand-in for detect.dll, the native face engine that FaceRecW.Detection calls through DllImport
// (the original is not available). Built as libdetect.so on Debian's OpenCV 4.6: faces, eyes and
// mouths are found with OpenCV's Haar cascades, and the face base is an LBPH recognizer learned
// from the faces that FacesModel lists in BestModel.txt.
#include <opencv2/face.hpp>
#include <opencv2/imgcodecs.hpp>
#include <opencv2/imgproc.hpp>
#include <opencv2/objdetect.hpp>

#include <sys/stat.h>
#include <algorithm>
#include <cstdio>
#include <cstring>
#include <fstream>
#include <map>
#include <string>
#include <vector>

// The layouts of Recognition.cs, field for field.
struct Point1 { int x, y; };
struct MyRGB { unsigned char r, g, b; };
struct Box { Point1 Top, Right; };
struct Face {
    char filename[260];
    char fixedFilename[260];
    int x, y, width, height;
    int hasRedEyes;
    int numOfEyes;
    MyRGB FaceColor;
    MyRGB EyeColor;
    Point1 rightEye;
    Point1 leftEye;
};
struct FaceDataEx {
    Point1 rightEye1, rightEye2, leftEye1, leftEye2;
    Box RightEyeBox, LeftEyeBox;
    Point1 mouthLeft, mouthRight;
};

static const std::string CascadeDir = "/usr/share/opencv4/haarcascades/";
static const cv::Size FaceSize(100, 100);

static cv::CascadeClassifier faceCascade, eyeCascade, smileCascade;
static cv::Ptr<cv::face::LBPHFaceRecognizer> faceBase;
static std::vector<std::string> names;
static std::string dataDir;

// The C# side speaks Windows paths; native code gets them untouched by MONO_IOMAP.
static std::string UnixPath(const char* path)
{
    std::string s(path);
    std::replace(s.begin(), s.end(), '\\', '/');
    return s;
}

static std::string Join(const std::string& dir, const std::string& name)
{
    return dir.empty() || dir.back() == '/' ? dir + name : dir + "/" + name;
}

static void MakeDirs(const std::string& dir)
{
    for (size_t i = 1; i <= dir.size(); i++)
        if (i == dir.size() || dir[i] == '/')
            mkdir(dir.substr(0, i).c_str(), 0755);
}

static void CopyName(char* dest, const std::string& src)
{
    strncpy(dest, src.c_str(), 259);
    dest[259] = 0;
}

static std::vector<cv::Rect> Find(cv::CascadeClassifier& cascade, const cv::Mat& gray, int minSize)
{
    std::vector<cv::Rect> found;
    if (!cascade.empty())
        cascade.detectMultiScale(gray, found, 1.1, 5, 0, cv::Size(minSize, minSize));
    std::sort(found.begin(), found.end(), [](const cv::Rect& a, const cv::Rect& b) { return a.area() > b.area(); });
    return found;
}

static MyRGB MeanColour(const cv::Mat& img, const std::vector<cv::Rect>& boxes)
{
    cv::Scalar sum;
    for (const cv::Rect& r : boxes)
        sum += cv::mean(img(r));
    if (!boxes.empty())
        sum /= (double)boxes.size();
    return MyRGB{ (unsigned char)sum[2], (unsigned char)sum[1], (unsigned char)sum[0] };
}

static Point1 Centre(const cv::Rect& r, cv::Point offset)
{
    return Point1{ offset.x + r.x + r.width / 2, offset.y + r.y + r.height / 2 };
}

// The two largest eyes in the upper half of the face, left to right in the image.
static std::vector<cv::Rect> FindEyeBoxes(const cv::Mat& gray, cv::Rect face)
{
    cv::Rect upper(face.x, face.y, face.width, face.height / 2);
    std::vector<cv::Rect> eyes = Find(eyeCascade, gray(upper), std::max(face.width / 10, 5));
    if (eyes.size() > 2)
        eyes.resize(2);
    for (cv::Rect& e : eyes)
        e += upper.tl();
    std::sort(eyes.begin(), eyes.end(), [](const cv::Rect& a, const cv::Rect& b) { return a.x < b.x; });
    return eyes;
}

// leftEye is the eye on the image's left; positions are in photo pixels (offset added).
static void FillEyes(Face& f, const cv::Mat& img, const std::vector<cv::Rect>& eyes, cv::Point offset)
{
    f.numOfEyes = (int)eyes.size();
    f.leftEye = f.rightEye = Point1{ 0, 0 };
    if (eyes.size() > 0)
        f.leftEye = Centre(eyes[0], offset);
    if (eyes.size() > 1)
        f.rightEye = Centre(eyes[1], offset);
    f.EyeColor = MeanColour(img, eyes);
}

static bool IsRed(const cv::Vec3b& p)
{
    return p[2] > 80 && p[2] > 1.8 * p[1] && p[2] > 1.8 * p[0];
}

// An eye is red when at least one pixel in twenty of its box is strongly red.
static bool RedEye(const cv::Mat& img, cv::Rect eye)
{
    int red = 0;
    for (int y = eye.y; y < eye.y + eye.height; y++)
        for (int x = eye.x; x < eye.x + eye.width; x++)
            red += IsRed(img.at<cv::Vec3b>(y, x));
    return red * 20 >= eye.area();
}

static void TakeRedOut(cv::Mat& img, cv::Rect eye)
{
    for (int y = eye.y; y < eye.y + eye.height; y++)
        for (int x = eye.x; x < eye.x + eye.width; x++)
        {
            cv::Vec3b& p = img.at<cv::Vec3b>(y, x);
            if (IsRed(p))
                p[2] = (unsigned char)((p[0] + p[1]) / 2);
        }
}

static Point1 Pt(int x, int y)
{
    return Point1{ x, y };
}

static void FillDataEx(FaceDataEx& ex, const cv::Mat& gray, cv::Rect face, const std::vector<cv::Rect>& eyes)
{
    memset(&ex, 0, sizeof ex);
    if (eyes.size() > 0)
    {
        const cv::Rect& e = eyes[0];
        ex.leftEye1 = Pt(e.x, e.y + e.height / 2);
        ex.leftEye2 = Pt(e.x + e.width, e.y + e.height / 2);
        ex.LeftEyeBox = Box{ Pt(e.x, e.y), Pt(e.x + e.width, e.y + e.height) };
    }
    if (eyes.size() > 1)
    {
        const cv::Rect& e = eyes[1];
        ex.rightEye1 = Pt(e.x, e.y + e.height / 2);
        ex.rightEye2 = Pt(e.x + e.width, e.y + e.height / 2);
        ex.RightEyeBox = Box{ Pt(e.x, e.y), Pt(e.x + e.width, e.y + e.height) };
    }
    cv::Rect lower(face.x, face.y + face.height / 2, face.width, face.height - face.height / 2);
    std::vector<cv::Rect> mouths = Find(smileCascade, gray(lower), std::max(face.width / 6, 5));
    if (!mouths.empty())
    {
        cv::Rect m = mouths[0] + lower.tl();
        ex.mouthLeft = Pt(m.x, m.y + m.height / 2);
        ex.mouthRight = Pt(m.x + m.width, m.y + m.height / 2);
    }
}

// The faces of one photo, largest first up to count, each face cut out into dataDir/faces/.
static int DetectPhoto(const char* photo, Face* faces, FaceDataEx* faceDataEx, int count)
{
    std::string path = UnixPath(photo);
    cv::Mat img = cv::imread(path, cv::IMREAD_COLOR);
    if (img.empty() || count <= 0)
        return 0;
    cv::Mat gray;
    cv::cvtColor(img, gray, cv::COLOR_BGR2GRAY);
    cv::equalizeHist(gray, gray);

    std::vector<cv::Rect> found = Find(faceCascade, gray, std::max(30, std::min(img.cols, img.rows) / 25));
    if ((int)found.size() > count)
        found.resize(count);

    std::string faceDir = Join(dataDir, "faces");
    MakeDirs(faceDir);
    std::string stem = path.substr(path.find_last_of('/') + 1);
    stem = stem.substr(0, stem.find_last_of('.'));

    cv::Mat fixedPhoto;
    for (size_t i = 0; i < found.size(); i++)
    {
        Face& f = faces[i];
        const cv::Rect& r = found[i];
        memset(&f, 0, sizeof f);
        f.x = r.x;
        f.y = r.y;
        f.width = r.width;
        f.height = r.height;

        char number[16];
        snprintf(number, sizeof number, ".%02d.jpg", (int)i);
        std::string faceFile = Join(faceDir, stem + number);
        cv::imwrite(faceFile, img(r));
        CopyName(f.filename, faceFile);

        f.FaceColor = MeanColour(img, { r });
        std::vector<cv::Rect> eyes = FindEyeBoxes(gray, r);
        FillEyes(f, img, eyes, cv::Point(0, 0));
        for (const cv::Rect& e : eyes)
        {
            if (!RedEye(img, e))
                continue;
            if (fixedPhoto.empty())
                fixedPhoto = img.clone();
            TakeRedOut(fixedPhoto, e);
            f.hasRedEyes = 1;
        }
        if (faceDataEx)
            FillDataEx(faceDataEx[i], gray, r, eyes);
    }

    if (!fixedPhoto.empty())
    {
        std::string fixedFile = Join(faceDir, stem + ".redeye.jpg");
        cv::imwrite(fixedFile, fixedPhoto);
        for (size_t i = 0; i < found.size(); i++)
            if (faces[i].hasRedEyes)
                CopyName(faces[i].fixedFilename, fixedFile);
    }
    return (int)found.size();
}

// A face image as the face base learns and compares it.
static cv::Mat LoadFace(const std::string& file)
{
    cv::Mat face = cv::imread(file, cv::IMREAD_GRAYSCALE);
    if (face.empty())
        return face;
    cv::resize(face, face, FaceSize);
    cv::equalizeHist(face, face);
    return face;
}

extern "C" {

void Deinit()
{
    faceBase.release();
    names.clear();
    faceCascade = cv::CascadeClassifier();
    eyeCascade = cv::CascadeClassifier();
    smileCascade = cv::CascadeClassifier();
}

void Init(const char* tempDir)
{
    Deinit();
    dataDir = UnixPath(tempDir);
    faceCascade.load(CascadeDir + "haarcascade_frontalface_default.xml");
    eyeCascade.load(CascadeDir + "haarcascade_eye.xml");
    smileCascade.load(CascadeDir + "haarcascade_smile.xml");

    std::string base = Join(dataDir, "tempbase/");
    std::ifstream in(base + "names.txt");
    std::string line;
    while (std::getline(in, line))
        names.push_back(line);
    if (names.empty())
        return;
    faceBase = cv::face::LBPHFaceRecognizer::create();
    faceBase->read(base + "facebase.yml");
}

int GetNames(char** out, int size)
{
    int n = std::min((int)names.size(), size);
    for (int i = 0; i < n; i++)
    {
        strncpy(out[i], names[i].c_str(), 250);
        out[i][250] = 0;
    }
    return n;
}

int fixredeye(const char* filename, Face* faces, int count)
{
    return DetectPhoto(filename, faces, nullptr, count);
}

int FindFaces(const char* filename, Face* faces, FaceDataEx* faceDataEx, int count)
{
    return DetectPhoto(filename, faces, faceDataEx, count);
}

int Recognize(Face* face, int* indexes, float* marks, int size)
{
    if (faceBase.empty() || names.empty())
        return 0;
    cv::Mat img = LoadFace(UnixPath(face->filename));
    if (img.empty())
        return 0;
    cv::Ptr<cv::face::StandardCollector> collector = cv::face::StandardCollector::create();
    faceBase->predict(img, collector);

    // The nearest distance of each name, nearest first.
    std::vector<std::pair<double, int>> ranked;
    for (const auto& best : collector->getResultsMap())
        if (best.first >= 0 && best.first < (int)names.size())
            ranked.push_back({ best.second, best.first });
    std::sort(ranked.begin(), ranked.end());
    int n = std::min((int)ranked.size(), size);
    for (int i = 0; i < n; i++)
    {
        indexes[i] = ranked[i].second;
        marks[i] = (float)ranked[i].first;
    }
    return n;
}

// BestModel.txt: a date line, then "name,face image" lines; one label a name, in order of first
// appearance, which is the order GetNames gives them back in.
int CreateBestModel(const char* dir)
{
    std::string base = UnixPath(dir);
    std::ifstream in(Join(base, "BestModel.txt"));
    std::string line;
    std::getline(in, line);

    std::vector<std::string> labelNames;
    std::map<std::string, int> labelOf;
    std::vector<cv::Mat> images;
    std::vector<int> labels;
    while (std::getline(in, line))
    {
        size_t comma = line.find(',');
        if (comma == std::string::npos)
            continue;
        cv::Mat face = LoadFace(UnixPath(line.c_str() + comma + 1));
        if (face.empty())
            continue;
        std::string name = line.substr(0, comma);
        if (!labelOf.count(name))
        {
            labelOf[name] = (int)labelNames.size();
            labelNames.push_back(name);
        }
        images.push_back(face);
        labels.push_back(labelOf[name]);
    }
    if (images.empty())
        return 0;

    cv::Ptr<cv::face::LBPHFaceRecognizer> model = cv::face::LBPHFaceRecognizer::create();
    model->train(images, labels);
    std::string tempBase = Join(base, "tempbase/");
    MakeDirs(tempBase);
    model->write(tempBase + "facebase.yml");
    std::ofstream out(tempBase + "names.txt");
    for (const std::string& name : labelNames)
        out << name << "\n";
    return (int)images.size();
}

int FindEyes(Face* faces, int count)
{
    for (int i = 0; i < count; i++)
    {
        Face& f = faces[i];
        cv::Mat img = cv::imread(UnixPath(f.filename), cv::IMREAD_COLOR);
        if (img.empty())
            continue;
        cv::Mat gray;
        cv::cvtColor(img, gray, cv::COLOR_BGR2GRAY);
        cv::equalizeHist(gray, gray);
        FillEyes(f, img, FindEyeBoxes(gray, cv::Rect(0, 0, img.cols, img.rows)), cv::Point(f.x, f.y));
    }
    return count;
}

}
